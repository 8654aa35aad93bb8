using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace Tests
{
    public class ChangeLogTests : FormTest
    {
        /// <summary>
        /// Each call reselects the tab and overwrites all three filters, so calls can follow one
        /// another in one test. messages is not cleared between calls, so a message box from any
        /// earlier call also fails the later check.
        /// </summary>
        void Run(string orderType, string changeType, string user = "")
        {
            Show("tab_changelog");
            Get<ComboBox>("co_ChangeLogOrderType").SelectedItem = orderType;
            Get<ComboBox>("co_ChangeLogChangeType").SelectedItem = changeType;
            Get<TextBox>("te_ChangeLogUser").Text = user;
            Click("bu_ChangelogMain");
            CollectionAssert.IsEmpty(messages);
        }

        [Test]
        public void ChangeLog_JoinsItemAndCustomerSortsAndGroupsByOrder()
        {
            Run("Sales Orders", "ALL");
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            // The last three cells are the item, customer and item description joined onto each
            // change. The rows come sorted by order and then by time.
            CollectionAssert.AreEqual(new[]
            {
                new[] { "SO1001", "10000", today, "09:15:00", "JSMITH", "Quantity", "50", "40", "A100", "C100", "Tomatoes on the Vine 15 Lbs" },
                new[] { "SO1001", "10000", today, "09:40:00", "JSMITH", "Unit Price", "12.5", "13.75", "A100", "C100", "Tomatoes on the Vine 15 Lbs" },
                new[] { "SO1002", "10000", today, "10:05:00", "MLEE", "Quantity", "35", "30", "A300", "C200", "Red Peppers 11 Lbs" },
            }, Rows("dg_changelogfiltered"));
            string html = Get<RichTextBox>("ri_Changelog").Text;
            StringAssert.Contains("<b>ALL Sales Orders Changes</b>", html);
            // Splitting on the heading and counting pieces minus one counts how often it occurs.
            // SO1001 has two changes but must get a single heading.
            Assert.AreEqual(1, html.Split(new[] { "<br /><b>SO1001</b>" }, StringSplitOptions.None).Length - 1, "one heading an order");
            // Old values are red and new ones green and bold. Prices get a dollar sign and two
            // decimals, so 12.5 becomes $12.50 while quantity 50 stays 50.
            StringAssert.Contains("<td font Color=Red>$12.50</td><td><font Color=Green><b>$13.75</b></font></td>", html);
            StringAssert.Contains("<td font Color=Red>50</td><td><font Color=Green><b>40</b></font></td>", html);

            // The two radios swap the visible view: the data-set radio shows the grid and the
            // report radio shows the browser.
            Check("rad_ChangeLogDataSet");
            Assert.IsTrue(Get<DataGridView>("dg_changelogfiltered").Visible);
            Assert.IsFalse(Get<WebBrowser>("webBrowserChangelog").Visible);
            Check("rad_ChangelogReport");
            Assert.IsFalse(Get<DataGridView>("dg_changelogfiltered").Visible);
            Assert.IsTrue(Get<WebBrowser>("webBrowserChangelog").Visible);
        }

        [Test]
        public void ChangeLog_FiltersByChangeTypeOrderTypeAndUser()
        {
            Run("Sales Orders", "Quantity");
            // Column 3 is the time; only the two quantity changes, at 09:15 and 10:05, remain.
            CollectionAssert.AreEqual(new[] { "09:15:00", "10:05:00" }, Rows("dg_changelogfiltered").Select(r => r[3]));
            Run("Sales Orders", "Quantity", "MLEE");
            CollectionAssert.AreEqual(new[] { "10:05:00" }, Rows("dg_changelogfiltered").Select(r => r[3]));
            Run("Purchase Orders", "ALL", "JSMITH");
            // A purchase-order change comes with empty item, customer and description cells.
            CollectionAssert.AreEqual(new[] { new[] { "PO3001", "10000", DateTime.Today.ToString("yyyy-MM-dd"), "15:00:00", "JSMITH", "Unit Price", "4.2", "4.5", "", "", "" } }, Rows("dg_changelogfiltered"));
            Run("Purchase Orders", "Unit Price");
            StringAssert.Contains("<td font Color=Red></td><td><font Color=Green><b>$3.90</b></font></td>", Get<RichTextBox>("ri_Changelog").Text, "a new line has no old price");
        }
    }

    /// <summary>
    /// A stand-in that answers two records a page, with data the test writes: three changes in
    /// one hour and three sales lines, so both the hour and the sales lines take two pages.
    /// </summary>
    public class ChangeLogPagingTests : FormTest
    {
        static string url;

        protected override void BeforeOpen()
        {
            if (url == null)
            {
                string data = Path.Combine(Erp.Documents, "erp-paging");
                Directory.CreateDirectory(data);
                // Three lines of order SO7001 with line numbers (i + 1) * 10000, that is 10000,
                // 20000 and 30000, for items A100, A200 and A300.
                File.WriteAllText(Path.Combine(data, "IBBI_Sales_Line.json"), "[" + string.Join(",", new[] { "A100", "A200", "A300" }.Select((item, i) =>
                    $"{{\"Document_Type\":\"Order\",\"Document_No\":\"SO7001\",\"Line_No\":{(i + 1) * 10000},\"Sell_to_Customer_No\":\"C700\",\"Type\":\"Item\",\"No\":\"{item}\"}}")) + "]");
                File.WriteAllText(Path.Combine(data, "Change_Log.json"), "[" + string.Join(",", new[] { "10000", "20000", "30000" }.Select((line, i) =>
                    $"{{\"Date_and_Time\":\"{{today}}T08:1{i}:00\",\"User_ID\":\"JSMITH\",\"Table_Caption\":\"Sales Line\",\"Field_Caption\":\"Quantity\",\"Primary_Key_Field_2_Value\":\"SO7001\",\"Primary_Key_Field_3_Value\":\"{line}\",\"Old_Value\":\"1\",\"New_Value\":\"2\"}}")) + "]");
                // A page size of 2 splits three records into a page of two and a page of one, the
                // second reached through a nextLink with $skiptoken=2.
                url = Erp.Run("sample-only", 2, data);
            }
            // Set before every test, because Close resets the settings after each one.
            Settings["erpAddress"] = url;
        }

        [Test]
        public void ChangeLog_FollowsNextLinkPages()
        {
            Show("tab_changelog");
            Get<ComboBox>("co_ChangeLogOrderType").SelectedItem = "Sales Orders";
            Get<ComboBox>("co_ChangeLogChangeType").SelectedItem = "ALL";
            Click("bu_ChangelogMain");
            CollectionAssert.IsEmpty(messages);
            // All three items appear in both grids only if the second page of each entity set was
            // read.
            CollectionAssert.AreEqual(new[] { "A100", "A200", "A300" }, Rows("dg_DataSetSalesOrder").Select(r => r[0]));
            CollectionAssert.AreEqual(new[] { "A100", "A200", "A300" }, Rows("dg_changelogfiltered").Select(r => r[8]));
        }
    }
}
