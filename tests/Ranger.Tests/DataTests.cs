/*
 * Checks the database round trip, the save rule tied to Cases.HasChanged, change tracking in
 * CaseFile and the ListAllClaims text. Describe flattens every claim field, each item line, the
 * customers and the item catalogue into one string, so two Managers compare equal only when all of
 * these match in order.
 */
using System;
using System.IO;
using System.Linq;
using Ranger;
using Xunit;

/// <summary>
/// The data files, the claims' rules and the text dump of all claims.
/// </summary>
public class DataTests {

    private static string Describe(Manager m) {
        return string.Join("\n", m.Cases.Select(c =>
            string.Join("|", c.ClaimType, c.ClaimNumber, c.Customer, c.Notes, c.IsOpen,
                c.DateCreated.ToString("s"), c.DateModified.ToString("s"), c.DateCompleted.ToString("s"),
                string.Join(",", c.Select(i => i.Item + "x" + i.Quantity)))))
            + "\n" + string.Join(",", m.Customers.Cast<string>())
            + "\n" + string.Join(",", m.Items.Select(i => i.Item + "=" + i.Description));
    }

    [Fact]
    public void ASavedDatabaseOpensWithEveryValue() {
        string dir = Ui.NewFolder();
        Manager saved = Ui.Load(Ui.Database(dir));
        saved.CreateNewClaim(2, "RAC3", "Bolt", "two\nlines", "LID", 7);
        saved.Cases.Add(1, "RA3", "Cobalt", "");
        saved.SetDateCreated(1, new DateTime(2025, 1, 2, 3, 4, 5));
        saved.SetDateModified(1, new DateTime(2025, 2, 3, 4, 5, 6));
        saved.SetDateClosed(1, new DateTime(2025, 3, 4, 5, 6, 7));
        Assert.True(saved.SaveData());

        Manager loaded = Ui.Load(saved.Filename);
        // A load lets go of all three files.
        foreach (string f in new[] { loaded.Filename, loaded.CustomerFilename, loaded.ItemsFilename })
            new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.None).Dispose();
        // The four claims from the database plus the two added make six.
        Assert.Equal(6, loaded.Cases.Count);
        Assert.Equal(Describe(saved), Describe(loaded));
        // The closing date set on claim 1 survives the reload and makes it closed, while claim 0
        // stays open.
        Assert.Equal(new DateTime(2025, 3, 4, 5, 6, 7), loaded.GetDateClosed(1));
        Assert.False(loaded.IsCaseOpen(1));
        Assert.True(loaded.Cases.IsClaimClosed(1));
        Assert.False(loaded.Cases.IsClaimClosed(0));
    }

    [Fact]
    public void SaveWritesNothingUnlessTheCasesChanged() {
        string dir = Ui.NewFolder();
        Manager m = Ui.Load(Ui.Database(dir));
        // HasChanged is cleared after load, so adding a customer alone leaves it false and
        // SaveData writes nothing and returns false; a reload shows Dino was not stored.
        m.Cases.HasChanged = false;
        m.Customers.Add("Dino");
        Assert.False(m.SaveData());
        Assert.False(Ui.Load(m.Filename).Customers.Contains("Dino"));
    }

    [Fact]
    public void AClaimReportsEveryChangeUntilTheCaseFileIsCleared() {
        // Adding a claim, adding an item line and setting the modified date each set HasChanged,
        // and clearing the file's flag also clears the claim's own flag.
        var cases = new CaseFile();
        int index = cases.Add(1, "RA1", "Acme", "");
        Assert.True(cases.HasChanged);
        cases.HasChanged = false;
        Assert.False(cases[index].HasChanged);
        cases.AddItemToClaim(index, "LID", 1);
        Assert.True(cases.HasChanged);
        cases.HasChanged = false;
        cases.SetDateModified(index, DateTime.Now);
        Assert.True(cases.HasChanged);
    }

    [Fact]
    public void ListAllClaimsDumpsEveryClaim() {
        string text = Ui.Load(Ui.Database(Ui.NewFolder())).ListAllClaims();
        // Type 1 prints as Warranty and type 2 as Credit; each block lists customer, notes, item
        // count and one tab-separated line per item.
        Assert.StartsWith("Total Number of Claims: 4\n\nClaim #RA1 (this is a Warranty)\n", text);
        Assert.Contains("\nCustomer: Acme\nNotes: lid broken\nTotal Items: 2\nLID\tQuantity: 2\nCUP\tQuantity: 1\n", text);
        Assert.Contains("Claim #RAC2 (this is a Credit)\n", text);
    }
}
