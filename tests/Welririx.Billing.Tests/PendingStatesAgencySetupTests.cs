/*
 * Runs tests against the site at a fixed local address. Each test resets the table through
 * SiteFixture.Sqlite, fetches the applet URL with HttpClient and reads the returned HTML with
 * regular expressions, through Cells and IsDiagonal.
 */
namespace Welririx.Billing.Tests
{
    using System.Text.RegularExpressions;
    using Xunit;

    /// <summary>
    /// Opens the applet and saves through its page over HTTP, as a browser does.
    /// </summary>
    public class PendingStatesAgencySetupTests : IClassFixture<SiteFixture>
    {
        private const string Table = "LINEITEMPENDINGSTATESSETUP";

        private const string PageUrl = "http://127.0.0.1:8080/Welririx/Billing/PendingStatesAgencySetup/PendingStatesAgencySetup.aspx";

        [Fact]
        public async Task OpeningShowsTheTitleAndNoActionInEveryCellOffTheDiagonal()
        {
            SiteFixture.Sqlite("DELETE FROM " + Table);
            string sPage = await new HttpClient().GetStringAsync(SiteFixture.AppletUrl);

            Assert.Matches("<title>\\s*Pending States Agency Setup\\s*</title>", sPage);
            Dictionary<string, string[]> dicCells = Cells(sPage);
            // Thirty-six selects is six by six, one for each pair of the six pending processes.
            Assert.Equal(36, dicCells.Count);
            foreach (KeyValuePair<string, string[]> objCell in dicCells)
            {
                // With the table empty, diagonal cells offer no options, and the others offer
                // NoAction, selected, and Remove.
                Assert.Equal(IsDiagonal(objCell.Key) ? new string[0] : new[] { "*NoAction", "Remove" }, objCell.Value);
            }
        }

        [Fact]
        public async Task SavingStoresTheChoicesAndReopensShowingThem()
        {
            SiteFixture.Sqlite("DELETE FROM " + Table);
            HttpClient objClient = new HttpClient();
            string sPage = await objClient.GetStringAsync(SiteFixture.AppletUrl);

            // Two saves in turn with different choices check that a save replaces the earlier one
            // rather than adding to it.
            foreach (string[] arrRemoved in new[] { new[] { "ddbBankruptcy13", "ddbVariant50" }, new[] { "ddbArrangement04", "ddbDispute32", "ddbLien45" } })
            {
                // Copies the page's hidden fields into the post so it reaches the server as a
                // postback of that page, as a browser's would.
                Dictionary<string, string> dicForm = Regex.Matches(sPage, "<input type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"").ToDictionary(obj => obj.Groups[1].Value, obj => obj.Groups[2].Value);
                foreach (string sCell in Cells(sPage).Keys.Where(s => !IsDiagonal(s)))
                {
                    dicForm[sCell] = arrRemoved.Contains(sCell) ? "Remove" : "NoAction";
                }

                // Page.OnLoad invokes the applet method named by PageEvent through reflection.
                dicForm["PageEvent"] = "OnSaveLineItemPendingState";
                sPage = await (await objClient.PostAsync(PageUrl, new FormUrlEncodedContent(dicForm))).Content.ReadAsStringAsync();

                foreach (KeyValuePair<string, string[]> objCell in Cells(sPage).Where(obj => !IsDiagonal(obj.Key)))
                {
                    Assert.Contains(arrRemoved.Contains(objCell.Key) ? "*Remove" : "*NoAction", objCell.Value);
                }
            }

            // Six rows after two saves show that the second save deleted the first save's rows
            // before inserting.
            Assert.Equal("6", SiteFixture.Sqlite("SELECT COUNT(*) FROM " + Table));
        }

        [Fact]
        public async Task ADatabaseErrorIsShownOnThePage()
        {
            // Renaming the table makes the query fail with SQLite's "no such table" error; finally
            // restores the name so later tests find the table.
            SiteFixture.Sqlite("ALTER TABLE " + Table + " RENAME TO BROKEN");
            try
            {
                Assert.Contains("no such table: " + Table, await new HttpClient().GetStringAsync(SiteFixture.AppletUrl));
            }
            finally
            {
                SiteFixture.Sqlite("ALTER TABLE BROKEN RENAME TO " + Table);
            }
        }

        /// <summary>
        /// Gives each dropdown's options by its name, the selected one marked with *.
        /// </summary>
        private static Dictionary<string, string[]> Cells(string p_sPage)
        {
            // Singleline lets .*? span lines and stop at the first </select>; an option such as
            // <option selected="selected" value="NoAction"> becomes "*NoAction".
            return Regex.Matches(p_sPage, "<select name=\"(\\w+)\".*?</select>", RegexOptions.Singleline).ToDictionary(obj => obj.Groups[1].Value, obj => Regex.Matches(obj.Value, "<option (selected=\"selected\" )?value=\"(\\w+)\"").Select(objOption => (objOption.Groups[1].Success ? "*" : "") + objOption.Groups[2].Value).ToArray());
        }

        private static bool IsDiagonal(string p_sCell)
        {
            // Compares the last two characters, so "ddbLien44" is diagonal and "ddbBankruptcy13"
            // is not.
            return p_sCell[^1] == p_sCell[^2];
        }
    }
}
