/*
 * Drives the customer and item editors on a database from Ui.Database and checks the list views,
 * the Cases.HasChanged flag and what a fresh load of the saved file holds. HasChanged is cleared
 * after loading, so each test can see an edit set it again. Name arranges the name and OK click
 * for the next EditCustomerDetails dialog, and it must run before the click that opens that
 * dialog. Select marks the one list row with the given text and fails if there are none or
 * several.
 */
using System.Linq;
using System.Windows.Forms;
using Ranger;
using Xunit;

/// <summary>
/// Editing the customers and the item catalogue, and saving them with the database.
/// </summary>
public class CustomersItemsTests {

    private static void Name(string name) {
        Ui.OnNext<EditCustomerDetails>(d => {
            Ui.Find<TextBox>(d, "txt_Name").Text = name;
            Ui.Click(d, "btn_OK");
        });
    }

    private static void Select(ListView lv, string text) {
        lv.Items.Cast<ListViewItem>().Single(i => i.Text == text).Selected = true;
    }

    [Fact]
    public void AddRenameAndDeleteCustomers() {
        Manager m = Ui.Load(Ui.Database(Ui.NewFolder()));
        m.Cases.HasChanged = false;
        using (var form = new EditCustomers(m)) {
            form.Show();
            var lv = Ui.Find<ListView>(form, "lv_Cust");
            Name("Dino");
            Ui.Click(form, "btn_Add");
            Assert.Equal(new[] { "Acme", "Bolt", "Cobalt", "Dino" }, Ui.Column(lv, 0));
            Assert.True(m.Cases.HasChanged);

            Select(lv, "Bolt");
            Name("Bolt Ltd");
            Ui.Click(form, "bt_Edit");
            Select(lv, "Acme");
            // The Yes reply is arranged before the delete click, and the test expects box() to
            // return the caption of the message that was answered.
            var box = Ui.Reply(DialogResult.Yes);
            Ui.Click(form, "bt_Delete");
            Assert.Equal("Delete Customer", box());
            Assert.Equal(new[] { "Bolt Ltd", "Cobalt", "Dino" }, Ui.Column(lv, 0));
        }
        // The customer edits set HasChanged, so SaveData is expected to write the file and return
        // true; the reload checks that the renamed and remaining customers were stored in this
        // order.
        Assert.True(m.SaveData());
        Assert.Equal(new[] { "Bolt Ltd", "Cobalt", "Dino" }, Ui.Load(m.Filename).Customers.Cast<string>());
    }

    [Fact]
    public void AddChangeAndDeleteItems() {
        Manager m = Ui.Load(Ui.Database(Ui.NewFolder()));
        m.Cases.HasChanged = false;
        using (var form = new EditItems(m)) {
            form.Show();
            var lv = Ui.Find<ListView>(form, "lv_Items");
            Ui.Find<TextBox>(form, "txt_Item").Text = "POT";
            Ui.Find<TextBox>(form, "txt_Description").Text = "Tea pot";
            Ui.Click(form, "btn_Add");
            // The new item follows the two items the database started with.
            Assert.Equal(new[] { "LID", "CUP", "POT" }, Ui.Column(lv, 0));
            Assert.True(m.Cases.HasChanged);

            Select(lv, "CUP");
            Assert.Equal("Tea cup", Ui.Find<TextBox>(form, "txt_Description").Text);
            Ui.Find<TextBox>(form, "txt_Description").Text = "Coffee cup";
            Ui.Click(form, "btn_Change");
            Select(lv, "LID");
            Ui.Click(form, "btn_Delete");
            // After CUP's description is changed and LID is deleted, column 1 holds only the two
            // remaining descriptions.
            Assert.Equal(new[] { "Coffee cup", "Tea pot" }, Ui.Column(lv, 1));
        }
        Assert.True(m.SaveData());
        Assert.Equal(new[] { "CUP=Coffee cup", "POT=Tea pot" },
            Ui.Load(m.Filename).Items.Select(i => i.Item + "=" + i.Description));
    }

    [Fact]
    public void AnEmptyNameOrDescriptionIsRefused() {
        // An empty Manager with no file: an item with no description and a customer with an empty
        // name must each show a warning with the given caption and add nothing, and HasChanged
        // stays false.
        var m = new Manager();
        using (var form = new EditItems(m)) {
            form.Show();
            Ui.Find<TextBox>(form, "txt_Item").Text = "POT";
            var box = Ui.Reply(DialogResult.OK);
            Ui.Click(form, "btn_Add");
            Assert.Equal("Item", box());
            Assert.Empty(m.Items);
        }
        string caption = null;
        Ui.OnNext<EditCustomerDetails>(d => {
            var box = Ui.Reply(DialogResult.OK);
            Ui.Click(d, "btn_OK");
            caption = box();
            Ui.Click(d, "btn_Cancel");
        });
        using (var form = new EditCustomers(m)) {
            form.Show();
            Ui.Click(form, "btn_Add");
        }
        Assert.Equal("Customer", caption);
        Assert.Empty(m.Customers);
        Assert.False(m.Cases.HasChanged);
    }
}
