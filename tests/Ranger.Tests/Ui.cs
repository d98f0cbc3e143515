using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ranger;
using Xunit;

// Windows Forms under Mono wants one window at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's windows as a user does: by the controls' names, and by answering the
/// dialogs and message boxes they open from inside their modal loops.
/// </summary>
internal static class Ui {

    /// <summary>
    /// A new empty folder for one test's data and settings files.
    /// </summary>
    public static string NewFolder() {
        string dir = Path.Combine(Path.GetTempPath(), "ranger-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// Writes a database through the program's own Manager and stores it as the default data
    /// file of folder. RA1 and RAC1 are open, RA2 and RAC2 closed.
    /// </summary>
    public static string Database(string folder) {
        var m = new Manager();
        Manager.DefaultPath = folder;
        m.Filename = Path.Combine(folder, "test.rang");
        m.CreateNewClaim(1, "RA1", "Acme", "lid broken", "LID", 2);
        m.AddItemToClaim(0, "CUP", 1);
        m.CreateNewClaim(1, "RA2", "Bolt", "", "CUP", 4);
        m.CreateNewClaim(2, "RAC1", "Acme", "wrong colour", "CUP", 5);
        m.CreateNewClaim(2, "RAC2", "Cobalt", "late", "LID", 1);
        m.CloseClaim(1);
        m.CloseClaim(3);
        m.Customers.AddRange(new[] { "Acme", "Bolt", "Cobalt" });
        m.Items.Add(new ItemDetails { Item = "LID", Description = "Pot lid" });
        m.Items.Add(new ItemDetails { Item = "CUP", Description = "Tea cup" });
        Assert.True(m.SaveData());
        m.Configuration.SetDefaultFilename(m.Filename);
        return m.Filename;
    }

    /// <summary>
    /// Opens a database as the program does, through Manager.LoadData.
    /// </summary>
    public static Manager Load(string file) {
        var m = new Manager();
        m.Filename = file;
        m.LoadData();
        return m;
    }

    /// <summary>
    /// Starts the main window with its settings in folder.
    /// </summary>
    public static RangerForm Start(string folder) {
        var form = new RangerForm();
        // RangerForm's Manager points DefaultPath at the test host's folder.
        Manager.DefaultPath = folder;
        form.Show();
        return form;
    }

    public static T Find<T>(Control form, string name) where T : Control {
        return (T)form.Controls.Find(name, true).Single();
    }

    public static void Click(Control form, string name) {
        Find<Button>(form, name).PerformClick();
    }

    public static void Menu(Form form, string name) {
        MenuItem(form.MainMenuStrip.Items, name).PerformClick();
    }

    private static ToolStripItem MenuItem(ToolStripItemCollection items, string name) {
        foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>()) {
            ToolStripItem found = item.Name == name ? item : MenuItem(item.DropDownItems, name);
            if (found != null)
                return found;
        }
        return null;
    }

    /// <summary>
    /// Raises a click on a list's column header.
    /// </summary>
    public static void ClickColumn(ListView lv, int column) {
        typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(lv, new object[] { new ColumnClickEventArgs(column) });
    }

    public static string[] Column(ListView lv, int column) {
        return lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
    }

    /// <summary>
    /// Runs act on the next window that opens and matches, from inside its modal loop.
    /// </summary>
    private static void OnNext(Func<Form, bool> match, Action<Form> act) {
        var open = Application.OpenForms.Cast<Form>().ToList();
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) => {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !open.Contains(f) && match(f));
            if (form == null)
                return;
            timer.Dispose();
            act(form);
        };
        timer.Start();
    }

    public static void OnNext<T>(Action<T> act) where T : Form {
        OnNext(f => f is T, f => act((T)f));
    }

    /// <summary>
    /// Answers the next message box; the function returned gives its caption once it was shown.
    /// </summary>
    public static Func<string> Reply(DialogResult answer) {
        string caption = null;
        OnNext(f => f.GetType().Name == "MessageBoxForm", f => {
            caption = f.Text;
            f.DialogResult = answer;
        });
        return () => caption;
    }

    /// <summary>
    /// Types path into the next file dialog and confirms it.
    /// </summary>
    public static void ChooseFile(string path) {
        OnNext(f => f.GetType().Name == "DialogForm", f => {
            f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            f.Controls.OfType<Button>().Single(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        });
    }
}
