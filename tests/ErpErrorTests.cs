using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace Tests
{
    /// <summary>The stand-in expects another password than the credentials workbook holds.</summary>
    public class WrongCredentialTests : FormTest
    {
        static string url;

        protected override void BeforeOpen()
        {
            Settings["erpAddress"] = url = url ?? Erp.Run("another-password", 1000, System.IO.Path.Combine(Erp.Root, "stubs", "erp"));
        }

        [Test]
        public void WrongCredential_SaysTheDownloadFailed()
        {
            Show("tab_salesorders");
            Click("bu_SalesCalcu");
            CollectionAssert.IsEmpty(Rows("dg_SalesData"));
            StringAssert.DoesNotContain("SO1", Get<RichTextBox>("ri_SalesCAN").Text);
            Show("tab_salesloads");
            Click("bu_LoadsCalcu");
            CollectionAssert.IsEmpty(Rows("dg_TodaySummary"));
            CollectionAssert.IsEmpty(Rows("dg_TomorrowDetails"));
            // After the failed download the loads button must be usable again.
            Assert.IsTrue(Get<Button>("bu_LoadsCalcu").Enabled);
            Show("tab_changelog");
            Get<ComboBox>("co_ChangeLogOrderType").SelectedItem = "Sales Orders";
            Get<ComboBox>("co_ChangeLogChangeType").SelectedItem = "ALL";
            Click("bu_ChangelogMain");
            CollectionAssert.IsEmpty(Rows("dg_changelogfiltered"));
            CollectionAssert.AreEqual(new[] { "Download failed: Unauthorized", "Download failed: Unauthorized", "Download failed: Unauthorized" }, messages);
        }
    }
}
