/*
 * Drives the main window the way a user does, against a four-claim database that Ui.Database
 * writes into a fresh folder and records as that folder's default file. Ui.Start points
 * Manager.DefaultPath at the same folder, so the window opens that file on its own. Each test
 * checks the window title, list columns, count labels and, where something was written, the file
 * read back through Ui.Load. Ui.Reply and Ui.ChooseFile poll from a timer while a modal loop runs,
 * so each is armed before the click that opens its message box or file dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ranger;
using Xunit;

/// <summary>
/// The main window's jobs: start, the File menu, the details pane, the filters, closing and
/// reopening claims, and the default data file.
/// </summary>
public class MainWindowTests {

    [Fact]
    public void StartOpensTheDefaultFileAndListsOpenClaims() {
        string dir = Ui.NewFolder();
        string file = Ui.Database(dir);
        using (RangerForm form = Ui.Start(dir)) {
            Assert.Equal("Ranger v1.0.0.0 - Current Database: [" + file + "]", form.Text);
            // Only RA1 is listed because the warranty filter starts checked and hides the closed
            // RA2.
            Assert.Equal(new[] { "RA1" }, Ui.Column(Ui.Find<ListView>(form, "lv_Warranties"), 0));
            Assert.Equal(new[] { "RAC1" }, Ui.Column(Ui.Find<ListView>(form, "lv_Credit"), 0));
            // "1/2" means one of the two credits is shown, because RAC2 is closed and filtered
            // out.
            Assert.Equal("Credits: (1/2 listed) [Filtered]", Ui.Find<Label>(form, "lab_Cred").Text);
        }
    }

    [Fact]
    public void OpenLoadsTheChosenFile() {
        string file = Ui.Database(Ui.NewFolder());
        using (RangerForm form = Ui.Start(Ui.NewFolder())) {
            // The new folder holds no default file, so the window starts with nothing listed.
            Assert.Empty(Ui.Find<ListView>(form, "lv_Warranties").Items);
            Ui.ChooseFile(file);
            Ui.Menu(form, "openToolStripMenuItem");
            Assert.Contains("[" + file + "]", form.Text);
            Assert.Equal(new[] { "RA1" }, Ui.Column(Ui.Find<ListView>(form, "lv_Warranties"), 0));
        }
    }

    [Fact]
    public void NewEmptiesTheDatabase() {
        string dir = Ui.NewFolder();
        string file = Ui.Database(dir);
        using (RangerForm form = Ui.Start(dir)) {
            // While the changes can't be saved, they are kept unless the user lets them go.
            form.Repository.CloseClaim(0);
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None)) {
                var box = Ui.Reply(DialogResult.No);
                Ui.Menu(form, "newToolStripMenuItem");
                // The caption shows the save prompt came up while the locked file could not be
                // written.
                Assert.Equal("Save Database", box());
            }
            Assert.Contains("[" + file + "]", form.Text);
            // All four claims and the title are still there, so answering No kept the database
            // instead of emptying it.
            Assert.Equal(4, form.Repository.Cases.Count);

            // With the lock released, no reply is armed, and the reloaded file shows RA1 closed,
            // so the change is written before the window empties.
            Ui.Menu(form, "newToolStripMenuItem");
            Assert.False(Ui.Load(file).IsCaseOpen(0));
            Assert.Equal("Ranger v1.0.0.0 - Current Database: []", form.Text);
            Assert.Empty(Ui.Find<ListView>(form, "lv_Credit").Items);
            Assert.Empty(form.Repository.Customers);
        }
    }

    [Fact]
    public void SaveWritesChangesAndSaysWhenNothingChanged() {
        string dir = Ui.NewFolder();
        string file = Ui.Database(dir);
        using (RangerForm form = Ui.Start(dir)) {
            // Nothing has changed yet, so the Save button reports "Error Saving" rather than
            // writing.
            var box = Ui.Reply(DialogResult.OK);
            Ui.Click(form, "btn_Save");
            Assert.Equal("Error Saving", box());

            // Closing RA1 marks a change, and the menu save now reports "Save Data".
            form.Repository.CloseClaim(0);
            box = Ui.Reply(DialogResult.OK);
            Ui.Menu(form, "saveToolStripMenuItem");
            Assert.Equal("Save Data", box());
        }
        // Read back after the window is disposed, so only what Save wrote counts.
        Assert.False(Ui.Load(file).IsCaseOpen(0));
    }

    [Fact]
    public void SaveAsWritesTheWholeDatabaseToTheChosenFile() {
        string dir = Ui.NewFolder();
        Ui.Database(dir);
        string copy = Path.Combine(dir, "copy.rang");
        using (RangerForm form = Ui.Start(dir)) {
            Ui.ChooseFile(copy);
            Ui.Menu(form, "saveAsToolStripMenuItem");
            Assert.Contains("[" + copy + "]", form.Text);
        }
        // The counts 4, 3 and 2 are the claims, customers and items that Ui.Database wrote.
        Manager m = Ui.Load(copy);
        Assert.Equal(4, m.Cases.Count);
        Assert.Equal(3, m.Customers.Count);
        Assert.Equal(2, m.Items.Count);
    }

    [Fact]
    public void ExitSavesTheChanges() {
        string dir = Ui.NewFolder();
        string file = Ui.Database(dir);
        // There is no using block because Exit disposes the window itself.
        RangerForm form = Ui.Start(dir);
        form.Repository.Customers.Add("Dino");
        // The test sets the flag itself so that Exit sees an unsaved change and writes "Dino" to
        // the file.
        form.Repository.Cases.HasChanged = true;
        Ui.Click(form, "btn_Exit");
        Assert.True(form.IsDisposed);
        Assert.True(Ui.Load(file).Customers.Contains("Dino"));
    }

    [Fact]
    public void SelectingARowShowsTheClaimsDetails() {
        string dir = Ui.NewFolder();
        Ui.Database(dir);
        using (RangerForm form = Ui.Start(dir)) {
            // Selecting the row fills the notes pane with RA1's details.
            Ui.Find<ListView>(form, "lv_Warranties").Items[0].Selected = true;
            string text = Ui.Find<RichTextBox>(form, "rtf_CaseNotes").Text;
            Assert.StartsWith("Details for Claim #RA1\n", text);
            Assert.Contains("Company:\t\t\tAcme", text);
            // The items appear in the order they were added, each with its own quantity.
            Assert.Contains("Item #1: LID - Quantity: 2\nItem #2: CUP - Quantity: 1\n", text);
            Assert.Contains("This case is still open\nNotes associated with this claim:\nlid broken", text);
            // An open claim offers "Edit Claim"; a closed one offers "View Claim".
            Assert.Equal("Edit Claim", Ui.Find<Button>(form, "btn_WarrantyEdit").Text);
        }
    }

    [Fact]
    public void FilterBoxesHideAndShowClosedClaims() {
        string dir = Ui.NewFolder();
        Ui.Database(dir);
        using (RangerForm form = Ui.Start(dir)) {
            Ui.Find<CheckBox>(form, "cb_FiltWarr").Checked = false;
            // With the filter off, RA2 is listed before RA1, the reverse of the order they were
            // created.
            Assert.Equal(new[] { "RA2", "RA1" }, Ui.Column(Ui.Find<ListView>(form, "lv_Warranties"), 0));
            Assert.Equal(new[] { "Closed", "Open" }, Ui.Column(Ui.Find<ListView>(form, "lv_Warranties"), 3));
            // Without the filter, the label gives a plain count with no "/total" and no
            // "[Filtered]".
            Assert.Equal("Warranties: (2 listed)", Ui.Find<Label>(form, "lab_War").Text);
            Ui.Find<CheckBox>(form, "cb_FiltCred").Checked = false;
            Assert.Equal(new[] { "RAC2", "RAC1" }, Ui.Column(Ui.Find<ListView>(form, "lv_Credit"), 0));
            Ui.Find<CheckBox>(form, "cb_FiltCred").Checked = true;
            Assert.Equal(new[] { "RAC1" }, Ui.Column(Ui.Find<ListView>(form, "lv_Credit"), 0));
        }
    }

    [Fact]
    public void CloseClaimClosesTheSelectedClaim() {
        string dir = Ui.NewFolder();
        Ui.Database(dir);
        using (RangerForm form = Ui.Start(dir)) {
            // RAC1 is the only credit listed, so Items[0] is that claim.
            Ui.Find<ListView>(form, "lv_Credit").Items[0].Selected = true;
            var box = Ui.Reply(DialogResult.Yes);
            Ui.Click(form, "btn_CloseClaim");
            Assert.Equal("Close Claim", box());
            // The claim's index is looked up by number, because the storage order is not the order
            // the list shows.
            int index = form.Repository.GetIndexFromClaimNumber("RAC1");
            Assert.False(form.Repository.IsCaseOpen(index));
            Assert.Empty(Ui.Find<ListView>(form, "lv_Credit").Items);
            // RAC1 is closed now, so the filtered list shows none of the two credits.
            Assert.Equal("Credits: (0/2 listed) [Filtered]", Ui.Find<Label>(form, "lab_Cred").Text);
            Assert.True(form.Repository.Cases.HasChanged);
        }
    }

    [Fact]
    public void ReopenCaseOpensTheSelectedClosedClaim() {
        string dir = Ui.NewFolder();
        Ui.Database(dir);
        using (RangerForm form = Ui.Start(dir)) {
            Ui.Find<CheckBox>(form, "cb_FiltWarr").Checked = false;
            // With the filter off, RA2 comes first, so the closed claim is selected.
            Ui.Find<ListView>(form, "lv_Warranties").Items[0].Selected = true;
            Assert.Equal("View Claim", Ui.Find<Button>(form, "btn_WarrantyEdit").Text);
            var box = Ui.Reply(DialogResult.Yes);
            Ui.Menu(form, "ts_Tools_ReopenCase");
            Assert.Equal("Reopen The Claim", box());
            int index = form.Repository.GetIndexFromClaimNumber("RA2");
            Assert.True(form.Repository.IsCaseOpen(index));
            // Reopening sets the closed date back to the created date.
            Assert.Equal(form.Repository.GetDateCreated(index), form.Repository.GetDateClosed(index));
            Assert.Equal(new[] { "Open", "Open" }, Ui.Column(Ui.Find<ListView>(form, "lv_Warranties"), 3));
        }
    }

    [Fact]
    public void SetFileAsDefaultIsOpenedAtTheNextStart() {
        string dir = Ui.NewFolder();
        // The database sits in a different folder from dir, so the first start opens nothing.
        string file = Ui.Database(Ui.NewFolder());
        using (RangerForm form = Ui.Start(dir)) {
            Ui.ChooseFile(file);
            Ui.Menu(form, "openToolStripMenuItem");
            var box = Ui.Reply(DialogResult.OK);
            Ui.Menu(form, "setFileAsDefaultToolStripMenuItem");
            Assert.Equal("Change Default Database", box());
        }
        // A second start in the same folder opens the file that was set as default through the
        // menu.
        using (RangerForm form = Ui.Start(dir)) {
            Assert.Contains("[" + file + "]", form.Text);
            Assert.Equal(new[] { "RAC1" }, Ui.Column(Ui.Find<ListView>(form, "lv_Credit"), 0));
        }
    }
}
