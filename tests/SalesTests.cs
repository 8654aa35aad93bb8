/*
 * Drives the sales-orders tab through the shared form harness and checks what each control shows
 * afterwards. Calculate runs the report for yesterday's date and expects one completion message;
 * the report and email tests start from that state. The report test checks the data grid rows and
 * the HTML text of the six report editors. The views test checks which browser, editor or grid is
 * visible for a chosen report and layout, without calculating. The email test edits, saves and
 * reloads the recipient list, sends the visible report, and then switches to test mode.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace Tests
{
    public class SalesTests : FormTest
    {
        /// <summary>
        /// Runs the sales calculation and asserts that the only message raised is the completion
        /// notice, so any error message fails the calling test here.
        /// </summary>
        void Calculate()
        {
            Show("tab_salesorders");
            // Picks yesterday plus a few seconds as the cut-off, so orders shipping yesterday or
            // earlier are counted and later ones are not.
            Get<DateTimePicker>("dtp_Sales").Value = DateTime.Now.AddDays(-1).AddSeconds(5);
            Click("bu_SalesCalcu");
            CollectionAssert.AreEqual(new[] { "Download complete" }, messages);
        }

        /// <summary>
        /// Reads the raw markup held in a report's rich text editor, not the rendered browser view.
        /// </summary>
        string Text(string editor) => Get<RichTextBox>(editor).Text;

        [Test]
        public void SalesReport_FillsTheGridAndTheSixReports()
        {
            Calculate();
            var rows = Rows("dg_SalesData");
            // Each order number repeats once per item line, so SO1001 shows three times and SO1002
            // twice in this order.
            CollectionAssert.AreEqual(new[] { "SO1007", "SO1005", "SO1006", "SO1003", "SO1004", "SO1001", "SO1001", "SO1001", "SO1002", "SO1002" }, rows.Select(r => r[0]),
                "open orders up to the picked date with their item lines; shipped orders and orders shipping later have none");
            // Row 5 is the first SO1001 line, with its date two days back; the last cell is padded
            // to three whole digits with one decimal, as in 014.3%.
            CollectionAssert.AreEqual(new[] { "SO1001", "Fresh Mart Inc", "Toronto", DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd"), "08:00", "false", "A100", "40", "10", "NFFSALESDC", "Tomatoes on the Vine 15 Lbs", "", "40", "70", "014.3%" }, rows[5]);
            Assert.AreEqual(DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), rows[0][3], "no appointment date: the shipment date stands in");

            string salesDc = Text("ri_SalesCAN");
            StringAssert.Contains("<b>10</b>lbs item tracked of the <b>10</b>lbs ordered\n&nbsp;<Font Color=Green><b>***Fully Tracked***", salesDc);
            StringAssert.Contains("<b>5</b>lbs item tracked of the <b>20</b>lbs ordered\n&nbsp;<Font Color=Orange><b>***Partially Tracked***", salesDc);
            StringAssert.Contains("<td><font Color=Red>Not Tracked</font></td>", salesDc);
            // Splitting on the marker yields one more piece than its occurrences, so two markers
            // give three pieces and the count is 2.
            Assert.AreEqual(2, salesDc.Split(new[] { "***Not Item Tracked***" }, StringSplitOptions.None).Length - 1, "A400 of SO1001 and A100 of SO1007");
            // SO1004 goes only to the redirects report, so the CAN report must not contain it.
            StringAssert.DoesNotContain("SO1004", salesDc);
            StringAssert.Contains("SO1002</b>", Text("ri_SalesUSA"));
            StringAssert.Contains("<b>(5cs)</b>&nbsp;&nbsp;&nbsp;&nbsp;NFFDELTA", Text("ri_SalesUSA"));
            StringAssert.Contains("SO1003</b>", Text("ri_SalesFarms"));
            StringAssert.Contains("SO1004</b>", Text("ri_SalesRedirects"));
            StringAssert.Contains("SO1006</b>", Text("ri_SalesCorrections"));
            StringAssert.Contains("SO1005</b>", Text("ri_SalesCancellations"));
            // SO1001 belongs only to the CAN report; each of the other five editors is checked,
            // and the editor name is the failure message.
            foreach (string editor in new[] { "ri_SalesUSA", "ri_SalesFarms", "ri_SalesRedirects", "ri_SalesCorrections", "ri_SalesCancellations" })
            {
                StringAssert.DoesNotContain("SO1001", Text(editor), editor);
            }
        }

        [Test]
        public void SalesViews_ShowTheChosenReportItsEditorOrTheDataset()
        {
            Show("tab_salesorders");
            Check("ra_SalesFarms");
            // With the farms report chosen, its browser is the one shown and the SA browser is
            // hidden.
            Assert.IsTrue(Get<WebBrowser>("webBrowserPH").Visible);
            Assert.IsFalse(Get<WebBrowser>("webBrowserSA").Visible);
            // The context menu switches from the browser to the HTML editor and brings up the
            // refresh button.
            Get<ToolStripMenuItem>("context_MenuHTMLEditor").PerformClick();
            Assert.IsTrue(Get<RichTextBox>("ri_SalesFarms").Visible);
            Assert.IsTrue(Get<Button>("bu_SalesHTMLrefresh").Visible);
            // In editor mode, choosing another report shows that report's editor and hides the
            // previous one.
            Check("ra_SalesCancellations");
            Assert.IsTrue(Get<RichTextBox>("ri_SalesCancellations").Visible);
            Assert.IsFalse(Get<RichTextBox>("ri_SalesFarms").Visible);
            // The DATASET layout replaces the report browsers with the data grid; REPORTS brings a
            // browser back.
            Get<ComboBox>("co_SalesReportLayout").SelectedItem = "DATASET";
            Assert.IsTrue(Get<DataGridView>("dg_SalesData").Visible);
            Assert.IsFalse(Get<WebBrowser>("webBrowserCA").Visible);
            Get<ComboBox>("co_SalesReportLayout").SelectedItem = "REPORTS";
            Assert.IsTrue(Get<WebBrowser>("webBrowserSA").Visible);
        }

        [Test]
        public void SalesEmail_ListsSavesAndSendsTheVisibleReport()
        {
            Calculate();
            Click("bu_SalesEmail");
            Assert.IsTrue(Get<GroupBox>("gro_Email").Visible);
            ListBox list = Get<ListBox>("li_SalesEmail");
            CollectionAssert.AreEqual(new[] { "salesdc1@mailhost.example", "salesdc2@mailhost.example" }, list.Items);

            Get<TextBox>("te_SalesEmailInput").Text = "buyer@mailhost.example";
            Click("bu_GroupboxEmailAdd");
            list.SelectedIndex = 0;
            Click("bu_GroupboxEmailRemove");
            Click("bu_GroupboxEmailSave");
            // Saving stores the list in the outstandingSA setting as quoted addresses joined by
            // commas, in list order after the add and remove.
            Assert.AreEqual("\"salesdc2@mailhost.example\",\"buyer@mailhost.example\"", Settings["outstandingSA"]);
            Check("ra_SalesUSA");
            Check("ra_SalesCAN");
            // Changing the report choice empties the list, and pressing email again reloads it
            // from the saved setting.
            Assert.AreEqual(0, list.Items.Count);
            Click("bu_SalesEmail");
            CollectionAssert.AreEqual(new[] { "salesdc2@mailhost.example", "buyer@mailhost.example" }, list.Items);

            Click("bu_GroupboxEmail");
            string mail = Outbox().Single();
            // The sent mail joins the recipients with a comma and a space, unlike the quoted,
            // comma-joined setting.
            StringAssert.Contains("To: salesdc2@mailhost.example, buyer@mailhost.example", mail);
            StringAssert.Contains("Subject: Sales-DC Outstanding Sales Qty", mail);
            StringAssert.Contains("***Fully Tracked***", mail);

            // Checking test mode hides the email group box.
            Get<CheckBox>("ch_TEST").Checked = true;
            Assert.IsFalse(Get<GroupBox>("gro_Email").Visible);
            list.Items.Clear();
            Click("bu_SalesEmail");
            // In test mode the list holds only the single test address instead of the saved
            // recipients.
            CollectionAssert.AreEqual(new[] { "sales.tester@mailhost.example" }, list.Items);
        }
    }
}
