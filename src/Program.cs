namespace Ranger {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Starts the program with its main window.
    /// </summary>
    internal static class Program {

        [STAThread]
        private static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RangerForm());
        }
    }
}
