/*
 * Opens the Options, Search and About windows from the main window and works them with Ui.OnNext,
 * which has to be armed before the click, since each window runs its own modal loop. The options
 * test checks that the chosen default file survives a restart and that Cancel discards text typed
 * in the field. The search test runs four queries in one window and records the number, type and
 * state columns of each result list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ranger;
using Ranger.Forms;
using Xunit;

/// <summary>
/// The Options, Search and About windows.
/// </summary>
public class ToolsTests {

    [Fact]
    public void OptionsSetTheFileOpenedAtTheNextStart() {
        string dir = Ui.NewFolder();
        string file = Ui.Database(Ui.NewFolder());
        using (RangerForm form = Ui.Start(dir)) {
            // ChooseFile is armed inside the handler, just before Browse opens the file dialog.
            Ui.OnNext<PrefsForm>(p => {
                Ui.ChooseFile(file);
                Ui.Click(p, "btn_Browse");
                Ui.Click(p, "btn_OK");
            });
            Ui.Click(form, "btn_Prefs");
        }
        // A new start in the same folder must open the file chosen in Options.
        using (RangerForm form = Ui.Start(dir)) {
            Assert.Contains("[" + file + "]", form.Text);
            string shown = null;
            Ui.OnNext<PrefsForm>(p => {
                shown = Ui.Find<TextBox>(p, "txt_DefaultFile").Text;
                // The typed name is dropped by Cancel, so both the field and the stored default
                // keep the file.
                Ui.Find<TextBox>(p, "txt_DefaultFile").Text = "other.rang";
                Ui.Click(p, "btn_Cancel");
            });
            Ui.Menu(form, "optionsToolStripMenuItem");
            Assert.Equal(file, shown);
            Assert.Equal(file, form.Repository.Configuration.GetDefaultFilename());
        }
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void SearchFindsClaimsByNumberCustomerNotesAndItem(bool fromMenu) {
        string dir = Ui.NewFolder();
        Ui.Database(dir);
        using (RangerForm form = Ui.Start(dir)) {
            var found = new List<string>();
            Ui.OnNext<SearchForm>(s => {
                // The mixed case shows matching ignores case; the queries hit a claim number, a
                // customer (RAC2), notes ("wrong colour" on RAC1) and an item (CUP on three
                // claims).
                foreach (string text in new[] { "rac1", "COBALT", "Colour", "cup" }) {
                    Ui.Find<TextBox>(s, "txt_Search").Text = text;
                    Ui.Click(s, "btn_Search");
                    found.Add(string.Join(" ", Ui.Find<ListView>(s, "lv_Results").Items.Cast<ListViewItem>()
                        .Select(i => i.Text + "|" + i.SubItems[2].Text + "|" + i.SubItems[4].Text)));
                }
                Ui.Click(s, "btn_Close");
            });
            if (fromMenu)
                Ui.Menu(form, "searchToolStripMenuItem");
            else
                Ui.Click(form, "btn_Search");
            Assert.Equal(new[] {
                "RAC1|Credit|Open",
                "RAC2|Credit|Closed",
                "RAC1|Credit|Open",
                "RA1|Warranty|Open RA2|Warranty|Closed RAC1|Credit|Open" }, found);
        }
    }

    [Fact]
    public void AboutShowsTheVersion() {
        using (RangerForm form = Ui.Start(Ui.NewFolder())) {
            string version = null;
            Ui.OnNext<About>(a => {
                version = Ui.Find<Label>(a, "lab_Version").Text;
                Ui.Click(a, "btn_OK");
            });
            Ui.Click(form, "btn_About");
            // The label shows the same version that the main window's title carries.
            Assert.Equal("Version 1.0.0.0", version);
        }
    }
}
