/*
 * Checks Util's table of contents. Page numbers appear only after GetData, and only the pass after
 * the last POCZATEK entry supplies them. Wyczysc empties the table, so each test calls it first.
 */
using System.Linq;
using Xunit;

// Forms and Util's shared table of contents are not safe to use from parallel tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class UtilTests
{
    private static string[] Numery(Util util, int ile)
    {
        return Enumerable.Range(0, ile).Select(util.GetNumer).ToArray();
    }

    [Fact]
    public void OnlyTheLastPassOfTheReportGivesPageNumbers()
    {
        var util = new Util();
        util.Wyczysc();
        foreach (var strona in new[] { "1", "2" })
        {
            util.SaveTOC("POCZATEK", "", "1");
            util.SaveTOC("Wstep", "Wstęp", strona);
            util.SaveTOC("Wyniki", "Wyniki", strona + "0");
        }
        util.GetData();

        // Two passes save the same three entries; the second pass's pages 1, 2 and 20 win. Index 3
        // lies past the table and gives "-".
        Assert.Equal(new[] { "1", "2", "20", "-" }, Numery(util, 4));
    }

    [Fact]
    public void EntriesWithoutDescriptionOrPageAndClearing()
    {
        var util = new Util();
        util.Wyczysc();
        util.SaveTOC("Wstep", "Wstęp", "3");
        util.SaveTOC("Pominiety", null, "4");
        util.SaveTOC("Wyniki", "Wyniki", "bez numeru");
        Assert.Equal("-", util.GetNumer(0));

        util.GetData();
        // A null description gives page 0, and a page that is not a number gives "-".
        Assert.Equal(new[] { "3", "0", "-" }, Numery(util, 3));

        util.Wyczysc();
        util.GetData();
        // After clearing, GetData finds no entries, so every index gives "-".
        Assert.Equal("-", util.GetNumer(0));
    }
}
