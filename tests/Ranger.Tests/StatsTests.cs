/*
 * Checks that each radio button in the statistics window draws a chart from the four claims of
 * Ui.Database, and that Number to Show caps the company ranking. Bars flattens the chart into
 * "value:text" pairs, so a whole chart is compared as one string. The worked numbers: CUP is on
 * three claims with quantities 1, 4 and 5, making 10; LID is on two, with 2 and 1, making 3; that
 * gives 5 items and 13 units. Acme has 2 claims and Bolt and Cobalt one each.
 */
using System.Linq;
using System.Windows.Forms;
using Ranger;
using Xunit;

/// <summary>
/// The statistics window's six charts and its Number to Show.
/// </summary>
public class StatsTests {

    private static string Bars(Form form) {
        // Newlines inside a bar's text become "/", so multi-line labels fit the one-line expected
        // strings.
        return string.Join(";", Ui.Find<SimpleChart>(form, "chart_result").Bars.Cast<BarItem>()
            .Select(b => b.Value + ":" + b.Text.Replace("\n", "/")));
    }

    [Theory]
    [InlineData("rb_opClCred", "1:1 Open Cases;1:1 Closed Cases",
        "Comparison of Open to Closed Credit Cases: (Total of 2 entries)")]
    [InlineData("rb_opClWarr", "1:1 Open Cases;1:1 Closed Cases",
        "Comparison of Open to Closed Warranty Cases: (Total of 2 entries)")]
    [InlineData("rb_WarCred", "2:There are 2 Warranties in Total;2:There are 2 Credits in Total",
        "Comparison of Warranties to Credits: (Total of 4 entries)")]
    [InlineData("rb_top10claim", "2:with 2 Claims/Acme;1:with 1 Claims/Cobalt;1:with 1 Claims/Bolt",
        "The Top 3 Companies with most claims: (Total number of claims: 4)")]
    [InlineData("rb_Top10Item", "3:is claimed 3 times/CUP;2:is claimed 2 times/LID",
        "The Top 2 Items with most claims: (Total number of Items: 5)")]
    [InlineData("rb_Top10ItemQuant", "10:is claimed 10 times/CUP;3:is claimed 3 times/LID",
        "The Top 2 Items with most claims: (Total number of Items: 13)")]
    public void EachButtonDrawsItsChart(string button, string bars, string description) {
        // The window gets its own Manager loaded from the file, with no main window involved.
        using (var form = new Form_Stats(Ui.Load(Ui.Database(Ui.NewFolder())))) {
            form.Show();
            Ui.Find<RadioButton>(form, button).PerformClick();
            Assert.Equal(bars, Bars(form));
            Assert.Equal(description, Ui.Find<Label>(form, "lab_Desc").Text);
        }
    }

    [Fact]
    public void NumberToShowLimitsAndRedrawsTheRanking() {
        Manager m = Ui.Load(Ui.Database(Ui.NewFolder()));
        foreach (string cust in new[] { "Dino", "Emu", "Fox" })
            m.Cases.Add(1, "RA" + cust, cust, "");
        using (var form = new Form_Stats(m)) {
            form.Show();
            // Number to Show is set before the ranking is drawn, so the first chart already has 3
            // bars.
            Ui.Find<NumericUpDown>(form, "num_Show").Value = 3;
            Ui.Find<RadioButton>(form, "rb_top10claim").PerformClick();
            Assert.Equal(3, Ui.Find<SimpleChart>(form, "chart_result").Bars.Count);
            Assert.StartsWith("The Top 3 Companies", Ui.Find<Label>(form, "lab_Desc").Text);
            // Changing the number redraws the chart without another click on the button.
            Ui.Find<NumericUpDown>(form, "num_Show").Value = 5;
            Assert.Equal(5, Ui.Find<SimpleChart>(form, "chart_result").Bars.Count);
            Ui.Find<NumericUpDown>(form, "num_Show").Value = 30;
            // 30 is more than the six companies there are, so all six are shown.
            Assert.Equal(6, Ui.Find<SimpleChart>(form, "chart_result").Bars.Count);
        }
    }
}
