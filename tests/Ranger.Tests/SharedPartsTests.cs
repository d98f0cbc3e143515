/*
 * Checks that a click on a column header sorts the main window's claim lists and the customer list
 * both ways, and that a closed window reopens at the size it had. Ui.ClickColumn raises the header
 * click through reflection, so each test reads the order back with Ui.Column after every click.
 * The date test fixes the thread culture so the date text it sorts has a known format.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Ranger;
using Xunit;

/// <summary>
/// Sorting the lists by a column click, and the sizes kept for the windows.
/// </summary>
public class SharedPartsTests {

    /// <summary>
    /// Clicking a new column sorts it ascending, and clicking the same column again reverses it, as
    /// the second click on column 1 shows.
    /// </summary>
    [Fact]
    public void AColumnClickSortsTheClaimListsBothWays() {
        string dir = Ui.NewFolder();
        Ui.Database(dir);
        using (RangerForm form = Ui.Start(dir)) {
            var lv = Ui.Find<ListView>(form, "lv_Credit");
            Ui.Find<CheckBox>(form, "cb_FiltCred").Checked = false;
            Assert.Equal(new[] { "RAC2", "RAC1" }, Ui.Column(lv, 0));
            Ui.ClickColumn(lv, 0);
            Assert.Equal(new[] { "RAC1", "RAC2" }, Ui.Column(lv, 0));
            Ui.ClickColumn(lv, 1);
            Assert.Equal(new[] { "Acme", "Cobalt" }, Ui.Column(lv, 1));
            Ui.ClickColumn(lv, 1);
            Assert.Equal(new[] { "Cobalt", "Acme" }, Ui.Column(lv, 1));
        }
    }

    [Fact]
    public void TheDateColumnSortsByTheCalendar() {
        // Under en-US the dates read "12/1/2026" and "1/5/2027"; as text, "1/5/2027" sorts first
        // because '/' comes before '2', so RA1 first proves the column compares calendar dates.
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        try {
            string dir = Ui.NewFolder();
            Ui.Database(dir);
            using (RangerForm form = Ui.Start(dir)) {
                form.Repository.SetDateCreated(0, new DateTime(2026, 12, 1));
                form.Repository.SetDateCreated(1, new DateTime(2027, 1, 5));
                var lv = Ui.Find<ListView>(form, "lv_Warranties");
                Ui.Find<CheckBox>(form, "cb_FiltWarr").Checked = false;
                Ui.ClickColumn(lv, 2);
                Assert.Equal(new[] { "RA1", "RA2" }, Ui.Column(lv, 0));
                Ui.ClickColumn(lv, 2);
                Assert.Equal(new[] { "RA2", "RA1" }, Ui.Column(lv, 0));
            }
        } finally {
            // The culture is restored so that later tests on this thread are not affected.
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void TheCustomerListSortsByAColumnClick() {
        var m = new Manager();
        // The names are added out of order, yet the window lists them sorted, so the first click
        // reverses that order.
        m.Customers.AddRange(new[] { "Bolt", "Acme", "Cobalt" });
        using (var form = new EditCustomers(m)) {
            form.Show();
            var lv = Ui.Find<ListView>(form, "lv_Cust");
            Assert.Equal(new[] { "Acme", "Bolt", "Cobalt" }, Ui.Column(lv, 0));
            Ui.ClickColumn(lv, 0);
            Assert.Equal(new[] { "Cobalt", "Bolt", "Acme" }, Ui.Column(lv, 0));
        }
    }

    [Fact]
    public void AWindowOpensAtTheSizeItWasClosedWith() {
        var m = new Manager();
        var first = new EditCustomers(m);
        first.Show();
        // A size unlike the current one is picked, so matching it proves the second window took
        // the saved size.
        var size = first.Size == new Size(500, 400) ? new Size(520, 410) : new Size(500, 400);
        first.Size = size;
        // Closing the first window stores its size for the next EditCustomers.
        first.Close();
        using (var second = new EditCustomers(m)) {
            second.Show();
            Assert.Equal(size, second.Size);
        }
    }
}
