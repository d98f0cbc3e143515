namespace Ranger {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Keeps the size of each window, by its Name, between runs.
    /// </summary>
    public static class FormPositionHelper {

        /// <summary>
        /// Gives the form back the size kept for it, or leaves it as designed when none is kept.
        /// </summary>
        public static void SetSize(Form form) {
            object size = Application.UserAppDataRegistry.GetValue(form.Name);
            if (size != null)
                form.Size = (Size)TypeDescriptor.GetConverter(typeof(Size)).ConvertFromInvariantString((string)size);
        }

        /// <summary>
        /// Keeps the form's size.
        /// </summary>
        public static void SaveSize(Form form) {
            Application.UserAppDataRegistry.SetValue(form.Name,
                TypeDescriptor.GetConverter(typeof(Size)).ConvertToInvariantString(form.Size));
        }
    }
}
