using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using NUnit.Framework;

namespace Tests
{
    public class LoadsTests : FormTest
    {
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd"), Tomorrow = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");

        void Calculate()
        {
            Show("tab_salesloads");
            Click("bu_LoadsCalcu");
            CollectionAssert.AreEqual(new[] { "Download complete" }, messages);
        }

        [Test]
        public void LoadsReport_SplitsCanadaAndUsPerOrderLoadAndDay()
        {
            Calculate();
            // No, campaign, customer, city, cases CA/US/ALL, gross CA/US/ALL, pallets CA/US/ALL, load
            var today = Rows("dg_TodaySummary");
            // Each group is split CA, US and all: 40 + 20 = 60 cases, 660 + 280 = 940 gross weight
            // and 0.5 + 0.2 = 0.7 pallets.
            CollectionAssert.AreEqual(new[] { "SO2001", "", "FRESH MART INC", "TORONTO", "40", "20", "60", "660", "280", "940", "0.5", "0.2", "0.7", "LD-01" }, today[0], "DC2 counts as US");
            // Skip(4).Take(9) keeps only the nine number columns; here 24 + 45 = 69 cases.
            CollectionAssert.AreEqual(new[] { "24", "45", "69", "294", "486", "780", "0.2", "0.5", "0.7" }, today[1].Skip(4).Take(9), "NFFDELTA counts as US, with 90 cases a pallet where the UOM workbook has no row");
            CollectionAssert.AreEqual(new[] { "10", "0", "10", "0", "0", "0", "0.1", "0", "0.1", "LD-02" }, today[2].Skip(4), "an item missing from the items workbook weighs nothing");
            Assert.AreEqual(5, Rows("dg_TodayDetails").Count);
            CollectionAssert.AreEqual(new[] { "A700", "", "", "90", "5", "0", "5" }, Rows("dg_TomorrowDetails")[2].Skip(10).Take(7));
            // Index 0 is the order, 4 to 9 the case and weight columns and 13 the load. 85 + 25 =
            // 110 cases and 1,320 + 200 = 1,520 weight, shown with a thousands separator.
            CollectionAssert.AreEqual(new[] { "SO2004", "85", "25", "110", "1,320", "200", "1,520", "LD-03" }, Rows("dg_TomorrowSummary").Single().Where((v, i) => i == 0 || (i >= 4 && i <= 9) || i == 13));

            string html = Get<RichTextBox>("ri_Loads").Text;
            // LD-01 adds the first two rows: 40 + 24 = 64 CA cases and 20 + 45 = 65 US cases, 129
            // in all.
            StringAssert.Contains("<td><b><u>LD-01</b></u></td><td><font Color=Black><b><u>64</u></b></font></td><td><font Color=Black><b><u>65</u></b></font></td><td><font Color=Black><b><u>129</u></b></font></td>", html);
            // 74 = 64 + 10 CA cases from all three rows; likewise 0.8 = 0.5 + 0.2 + 0.1 pallets.
            StringAssert.Contains("Today's Cases from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>74</font>", html);
            StringAssert.Contains("Today's Cases from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>65</font>", html);
            StringAssert.Contains("Today's Pallets from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>0.8</font>", html);
            StringAssert.Contains("Tomorrow's Weight Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>1,520</u>", html);
        }

        [Test]
        public void LoadsViews_ShowTheViewEachRadioNames()
        {
            Show("tab_salesloads");
            var views = new[] { "webBrowserLoads", "dg_TodaySummary", "dg_TodayDetails", "dg_TomorrowSummary", "dg_TomorrowDetails" };
            var radios = new[] { "ra_LoadsReport", "ra_LoadsTodaySummary", "ra_LoadsTodayDetails", "ra_LoadsTomSummary", "ra_LoadsTomDetails" };
            // The report radio, index 0, comes last, so every radio is checked while another one
            // is selected.
            foreach (int chosen in new[] { 1, 2, 3, 4, 0 })
            {
                Check(radios[chosen]);
                // Visibility must be true only at the chosen index, so exactly one view shows.
                CollectionAssert.AreEqual(views.Select((v, i) => i == chosen), views.Select(v => Get<Control>(v).Visible), radios[chosen]);
            }
            Get<ToolStripMenuItem>("context_MenuLoadsHTMLEditor").PerformClick();
            Assert.IsTrue(Get<RichTextBox>("ri_Loads").Visible);
            Assert.IsTrue(Get<Button>("bu_LoadsHTMLrefresh").Visible);
        }

        [Test]
        public void LoadsEmail_SavesTheGridsAsAWorkbookAndMailsItToDispatch()
        {
            Calculate();
            Click("bu_LoadsEmail");
            using (var workbook = new XLWorkbook(Path.Combine(Erp.Documents, "CA vs US.xlsx")))
            {
                CollectionAssert.AreEqual(new[] { Today + " Summary", Today + " Line Details", Tomorrow + " Summary", Tomorrow + " Line Details", "Sheet1" }, workbook.Worksheets.Select(w => w.Name));
                // The counts equal the grid row counts 3, 5, 1 and 3, so no header row is written.
                // Sheet1 is empty.
                CollectionAssert.AreEqual(new[] { 3, 5, 1, 3, 0 }, workbook.Worksheets.Select(w => w.RowsUsed().Count()));
                Assert.AreEqual("SO2002", workbook.Worksheet(1).Cell(2, 1).GetString());
                // Row 3, cell 11 of the tomorrow details sheet matches index 10 of the third
                // tomorrow detail row checked above.
                Assert.AreEqual("A700", workbook.Worksheet(4).Cell(3, 11).GetString());
            }
            // Single fails unless exactly one mail was written, which Open makes possible by
            // emptying the Outbox before each test.
            string mail = Outbox().Single();
            StringAssert.Contains("To: dispatch1@shipping.example, dispatch2@shipping.example, dispatch3@shipping.example, dispatch4@shipping.example, dispatch5@shipping.example", mail);
            StringAssert.Contains("Subject: Shipment Details", mail);
            StringAssert.Contains("Logistics Loads for " + Today, mail);
            StringAssert.Contains("name=\"CA vs US.xlsx\"", mail);
        }

        [Test]
        public void LoadsEmail_InTestMode_GoesToTheCurrentUserOnly()
        {
            Calculate();
            Get<CheckBox>("ch_TEST").Checked = true;
            Click("bu_LoadsEmail");
            // The recipient is built from the login name; the line end right after it shows that
            // no other address follows.
            StringAssert.Contains("To: " + Environment.UserName + "@shipping.example\r\n", Outbox().Single());
        }
    }
}
