/*
 * Opens the claim editor through the main window's buttons on a fresh database and checks the
 * Manager and the main window's lists afterwards. Each test arranges its actions on the next
 * EditForm with Ui.OnNext before clicking the button that opens it, and the handler reads and sets
 * the editor's controls while it is shown. AddLine picks an item and quantity and clicks the add
 * button. Lines joins a claim's item lines as ITEMxQTY in their stored order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ranger;
using Xunit;

/// <summary>
/// The claim editor, opened from the main window's buttons.
/// </summary>
public class EditFormTests {

    private static void AddLine(EditForm f, string item, int quantity) {
        Ui.Find<ComboBox>(f, "cmb_Item").SelectedItem = item;
        Ui.Find<NumericUpDown>(f, "num_Quantity").Value = quantity;
        Ui.Click(f, "btn_AddItem");
    }

    private static string Lines(Manager m, int index) {
        return string.Join(",", m.Cases[index].Select(i => i.Item + "x" + i.Quantity));
    }

    /// <summary>
    /// Runs once for each claim kind: the warranty button opens the editor with RA in the number
    /// box and the credit button with RAC, and the saved claim gets type 1 or 2 and appears first
    /// in the matching list.
    /// </summary>
    [Theory]
    [InlineData("btn_WarrantyAdd", "lv_Warranties", "RA", 1)]
    [InlineData("btn_CreditAdd", "lv_Credit", "RAC", 2)]
    public void AddAClaimWithTwoItemLines(string button, string list, string prefix, int type) {
        string dir = Ui.NewFolder();
        Ui.Database(dir);
        using (RangerForm form = Ui.Start(dir)) {
            string start = null, description = null;
            Ui.OnNext<EditForm>(f => {
                start = Ui.Find<TextBox>(f, "txt_ClaimNumber").Text;
                Ui.Find<TextBox>(f, "txt_ClaimNumber").Text = prefix + "9";
                Ui.Find<ComboBox>(f, "cmb_Customer").SelectedItem = "Bolt";
                Ui.Find<TextBox>(f, "txt_Notes").Text = "cracked";
                AddLine(f, "LID", 2);
                // This is read after the first line is added, while the item box holds LID, and
                // the test expects that item's catalogue description.
                description = Ui.Find<Label>(f, "lab_Description").Text;
                AddLine(f, "CUP", 3);
                Ui.Click(f, "btn_Save");
            });
            Ui.Click(form, button);

            Assert.Equal(prefix, start);
            Assert.Equal("Pot lid", description);
            int index = form.Repository.GetIndexFromClaimNumber(prefix + "9");
            Assert.Equal(type, form.Repository.GetClaimType(index));
            Assert.Equal("Bolt", form.Repository.GetCustomerName(index));
            Assert.Equal("LIDx2,CUPx3", Lines(form.Repository, index));
            Assert.True(form.Repository.Cases.HasChanged);
            Assert.Equal(prefix + "9", Ui.Find<ListView>(form, list).Items[0].Text);
            string details = Ui.Find<RichTextBox>(form, "rtf_CaseNotes").Text;
            // The main window's details box lists the saved item lines, numbered from 1 in the
            // order they were added.
            Assert.Contains("Item #1: LID - Quantity: 2\nItem #2: CUP - Quantity: 3\n", details);
        }
    }

    [Fact]
    public void EditAnOpenClaimsNotesAndItemLines() {
        string dir = Ui.NewFolder();
        Ui.Database(dir);
        using (RangerForm form = Ui.Start(dir)) {
            DateTime modified = form.Repository.GetDateModified(0);
            var lv = Ui.Find<ListView>(form, "lv_Warranties");
            // Unticking the filter also shows closed warranty claims, and the column click changes
            // the order, so row 0 is picked from the sorted list.
            Ui.Find<CheckBox>(form, "cb_FiltWarr").Checked = false;
            Ui.ClickColumn(lv, 1);
            lv.Items[0].Selected = true;
            Ui.OnNext<EditForm>(f => {
                Ui.Find<ComboBox>(f, "cmb_Customer").SelectedItem = "Cobalt";
                Ui.Find<TextBox>(f, "txt_Notes").Text = "lid and cup";
                // Removing the first line, LID, and adding LID again with 6 gives CUPx1,LIDx6,
                // because a new line goes after the existing ones.
                Ui.Find<ListView>(f, "lv_Items").Items[0].Selected = true;
                Ui.Click(f, "btn_RemoveItem");
                AddLine(f, "LID", 6);
                Ui.Click(f, "btn_Save");
            });
            Ui.Click(form, "btn_WarrantyEdit");

            Assert.Equal("lid and cup", form.Repository.GetNotes(0));
            Assert.Equal("CUPx1,LIDx6", Lines(form.Repository, 0));
            // Saving an edit moves the modified date forward, while the claim number stays as it
            // was.
            Assert.True(form.Repository.GetDateModified(0) > modified);
            Assert.Equal("RA1", form.Repository.GetClaimNumber(0));
            Assert.Equal("Cobalt", form.Repository.GetCustomerName(0));
            Assert.True(form.Repository.Cases.HasChanged);
            // The edited claim stays selected, though the sorted list now holds it lower down.
            Assert.Equal(new[] { "RA2", "RA1" }, Ui.Column(lv, 0));
            Assert.Equal("RA1", lv.SelectedItems[0].Text);
        }
    }

    [Fact]
    public void AClosedClaimIsShownAndCannotBeChanged() {
        string dir = Ui.NewFolder();
        Ui.Database(dir);
        using (RangerForm form = Ui.Start(dir)) {
            // With the filter off, row 0 is a closed claim, and it opens read-only under the title
            // View Claim with Save and add disabled.
            Ui.Find<CheckBox>(form, "cb_FiltWarr").Checked = false;
            Ui.Find<ListView>(form, "lv_Warranties").Items[0].Selected = true;
            var seen = new List<object>();
            Ui.OnNext<EditForm>(f => {
                seen.Add(f.Text);
                seen.Add(Ui.Find<TextBox>(f, "txt_Notes").Text);
                seen.Add(Ui.Find<ListView>(f, "lv_Items").Items.Count);
                seen.Add(Ui.Find<Button>(f, "btn_Save").Enabled);
                seen.Add(Ui.Find<Button>(f, "btn_AddItem").Enabled);
                seen.Add(Ui.Find<TextBox>(f, "txt_Notes").ReadOnly);
                Ui.Click(f, "btn_Cancel");
            });
            Ui.Click(form, "btn_WarrantyEdit");
            Assert.Equal(new object[] { "View Claim", "", 1, false, false, true }, seen);
            // Cancelling a view leaves HasChanged false.
            Assert.False(form.Repository.Cases.HasChanged);
        }
    }

    [Fact]
    public void AClaimWithoutANewNumberOrACustomerIsRefused() {
        string dir = Ui.NewFolder();
        Ui.Database(dir);
        using (RangerForm form = Ui.Start(dir)) {
            var captions = new List<string>();
            Ui.OnNext<EditForm>(f => {
                Ui.Find<ComboBox>(f, "cmb_Customer").SelectedItem = "Bolt";
                // The bare prefix RA and the existing number RA1 are both refused with a Claim
                // Number warning; after that, a new number with no customer is refused with a
                // Customer warning.
                foreach (string number in new[] { "RA", "RA1" }) {
                    Ui.Find<TextBox>(f, "txt_ClaimNumber").Text = number;
                    var box = Ui.Reply(DialogResult.OK);
                    Ui.Click(f, "btn_Save");
                    captions.Add(box());
                }
                Ui.Find<TextBox>(f, "txt_ClaimNumber").Text = "RA7";
                Ui.Find<ComboBox>(f, "cmb_Customer").SelectedIndex = -1;
                var last = Ui.Reply(DialogResult.OK);
                Ui.Click(f, "btn_Save");
                captions.Add(last());
                Ui.Click(f, "btn_Cancel");
            });
            Ui.Click(form, "btn_WarrantyAdd");
            Assert.Equal(new[] { "Claim Number", "Claim Number", "Customer" }, captions);
            // None of the refused saves added a claim, so the database still holds its four claims
            // and HasChanged stays false.
            Assert.Equal(4, form.Repository.Cases.Count);
            Assert.False(form.Repository.Cases.HasChanged);
        }
    }
}
