/*
 * Checks what the form does on startup and how the admin code unlocks hidden tabs. The first
 * fixture opens the form with its workbooks present and reads the startup log, the encoded
 * credential label, the item and unit grids, the default layout, the version label and the visible
 * tabs. The second fixture deletes the workbooks in its BeforeOpen hook, before the form loads,
 * and checks that the missing credentials are logged while the form still opens with three tabs.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;

namespace Tests
{
    public class StartupTests : FormTest
    {
        [Test]
        public void StartUp_ReadsTheWorkbooksAndDecryptsTheCredential()
        {
            string log = Get<RichTextBox>("ri_AdminStartupLog").Text;
            StringAssert.Contains("Creditials are available.", log);
            StringAssert.Contains("NAV Sales Line\t\tIBBI_Sales_Line", log);
            StringAssert.Contains("Item db is Loaded.", log);
            StringAssert.Contains("UOM db is Loadedd.", log);
            // The label must hold the Base64 of the UTF-8 bytes of the sample credential pair.
            Assert.AreEqual(Convert.ToBase64String(Encoding.UTF8.GetBytes("navreports:sample-only")), Get<Label>("MAIN_NAVAUTHO").Text);
            // Compares the first four cells of the fifth item row.
            CollectionAssert.AreEqual(new[] { "A500", "Eggplant 12 ct Case", "10", "10.8" }, Rows("dgv_DataSetITEMS")[4].Take(4));
            Assert.AreEqual(5, Rows("dgv_DataSetUOM").Count);
            Assert.AreEqual("REPORTS", Get<ComboBox>("co_SalesReportLayout").Text);
            // The version label must match the version of the assembly that holds Form1.
            Assert.AreEqual(typeof(Daily_Email.Form1).Assembly.GetName().Version.ToString(), Get<Label>("lab_version").Text);
            Assert.AreEqual(3, Get<TabControl>("tab_Main").TabPages.Count, "the admin and datasets tabs are hidden");
        }

        [Test]
        public void AdminCode_AddsTheAdminAndDatasetsTabs()
        {
            TextBox code = Get<TextBox>("te_AdminCode");
            Assert.IsFalse(code.Visible);
            // The code box stays hidden until this button is pressed.
            Click("bu_MainTarget");
            Assert.IsTrue(code.Visible);
            // A partial entry leaves the tab count at three.
            code.Text = "4pac";
            Assert.AreEqual(3, Get<TabControl>("tab_Main").TabPages.Count);
            Settings["adminCode"] = "OTHER";
            // After the setting changes, the former code no longer unlocks anything; the
            // lower-case form of the new value does, and the two tabs are added after the three
            // visible ones.
            code.Text = "4pack";
            Assert.AreEqual(3, Get<TabControl>("tab_Main").TabPages.Count, "the code is the adminCode setting");
            code.Text = "other";
            CollectionAssert.AreEqual(new[] { Get<TabPage>("tab_salesorders"), Get<TabPage>("tab_salesloads"), Get<TabPage>("tab_changelog"), Get<TabPage>("tab_admin"), Get<TabPage>("tab_datasets") },
                Get<TabControl>("tab_Main").TabPages);
        }
    }

    public class StartupWithoutWorkbooksTests : FormTest
    {
        /// <summary>
        /// Runs before the form opens, removing every .xlsx file in the documents folder so that
        /// startup finds none.
        /// </summary>
        protected override void BeforeOpen()
        {
            foreach (string workbook in Directory.GetFiles(Erp.Documents, "*.xlsx"))
            {
                File.Delete(workbook);
            }
        }

        [Test]
        public void StartUp_WithoutWorkbooks_LogsThemMissingAndStillOpens()
        {
            // Both sides have forward slashes turned into backslashes, so the logged path matches
            // whichever separator it uses.
            StringAssert.Contains("Error finding the temporary creditials. " + Erp.Documents.Replace('/', '\\'), Get<RichTextBox>("ri_AdminStartupLog").Text.Replace('/', '\\'));
            StringAssert.DoesNotContain("Creditials are available.", Get<RichTextBox>("ri_AdminStartupLog").Text);
            Assert.IsTrue(form.Visible);
            Assert.AreEqual(3, Get<TabControl>("tab_Main").TabPages.Count);
        }
    }
}
