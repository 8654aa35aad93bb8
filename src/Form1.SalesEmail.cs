/*
 * Keeps the recipient list for the outstanding sales reports and mails the report to it. The list
 * is loaded from the user setting of whichever report browser is visible, edited in a list box,
 * saved back to that setting, and sent with the matching report text through Outlook. Each handler
 * tests browser visibility in the same order (SA, DC, PH, CA, AR, RE), so the first visible
 * browser wins and load, save and send all act on the same report. The list box is the state they
 * share.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using RestSharp;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Daily_Email
{
    public partial class Form1 : Form, IDailyEmail_Updatable
    {
        private void bu_SalesEmail_Click(object sender, EventArgs e)
        {
            // Disabling the button stops a second click from loading the saved list again on top
            // of the first.
            bu_SalesEmail.Enabled = false;

            // Test mode comes first: it adds only the test address and skips every saved list.
            if (ch_TEST.Checked == true)
            {
                li_SalesEmail.Items.Add("sales.tester@mailhost.example");
            }
            else if (webBrowserSA.Visible == true)
            {
                AddOutstandingSalesEmails(Properties.Settings.Default.outstandingSA.ToString());
            }
            else if (webBrowserDC.Visible == true)
            {
                AddOutstandingSalesEmails(Properties.Settings.Default.outstandingDC.ToString());
            }
            else if (webBrowserPH.Visible == true)
            {
                AddOutstandingSalesEmails(Properties.Settings.Default.outstandingPH.ToString());
            }
            else if (webBrowserCA.Visible == true)
            {
                AddOutstandingSalesEmails(Properties.Settings.Default.outstandingCA.ToString());
            }
            else if (webBrowserAR.Visible == true)
            {
                AddOutstandingSalesEmails(Properties.Settings.Default.outstandingAR.ToString());
            }
            else if (webBrowserRE.Visible == true)
            {
                AddOutstandingSalesEmails(Properties.Settings.Default.outstandingRE.ToString());
            }

            // The edit group is shown even when no browser is visible and nothing was added.
            gro_Email.Visible = true;
        }

        // adds the first entry and up to twenty more of a comma separated list of sales emails (duplicates kept)
        private void AddOutstandingSalesEmails(string outstanding)
        {
            // The saved form is "a","b". Stripping the quotes and splitting on commas gives a and
            // b. Entries are not trimmed, so a space after a comma stays part of the next address.
            string list = outstanding.Replace("\"", "");
            // A value without any comma, even a single address, adds nothing.
            if (list.Count(x => x == ',') > 0)
            {
                var emails = list.Split(',');
                li_SalesEmail.Items.Add(emails[0]);
                // The index runs from 1 to 20, so at most 21 entries are loaded in total. Later
                // ones are dropped.
                for (int i = 1; i <= 20 && i < emails.Length; i++)
                {
                    li_SalesEmail.Items.Add(emails[i]);
                }
            }
        }

        private void bu_GroupboxEmailAdd_Click(object sender, EventArgs e)
        {
            // Empty text is ignored, but text made only of spaces is still added.
            if (te_SalesEmailInput.Text != "")
            {
                li_SalesEmail.Items.Add(te_SalesEmailInput.Text);
                te_SalesEmailInput.Clear();
            }
        }

        private void bu_GroupboxEmailRemove_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the removal is skipped.
            if (li_SalesEmail.SelectedIndex >= 0)
            {
                li_SalesEmail.Items.RemoveAt(li_SalesEmail.SelectedIndex);
            }
        }

        // writes the list back to the visible report's setting, in the form AddOutstandingSalesEmails reads
        private void bu_GroupboxEmailSave_Click(object sender, EventArgs e)
        {
            // Each item is wrapped in quotes and the items are joined by commas. For example, a
            // and b become "a","b", which AddOutstandingSalesEmails turns back into a and b.
            string list = string.Join(",", li_SalesEmail.Items.Cast<object>().Select(x => "\"" + x + "\""));
            if (webBrowserSA.Visible == true)
            {
                Properties.Settings.Default.outstandingSA = list;
            }
            else if (webBrowserDC.Visible == true)
            {
                Properties.Settings.Default.outstandingDC = list;
            }
            else if (webBrowserPH.Visible == true)
            {
                Properties.Settings.Default.outstandingPH = list;
            }
            else if (webBrowserCA.Visible == true)
            {
                Properties.Settings.Default.outstandingCA = list;
            }
            else if (webBrowserAR.Visible == true)
            {
                Properties.Settings.Default.outstandingAR = list;
            }
            else if (webBrowserRE.Visible == true)
            {
                Properties.Settings.Default.outstandingRE = list;
            }
            // Settings are saved even when no browser is visible, in which case no setting was
            // changed.
            Properties.Settings.Default.Save();
        }

        // sends the visible report to the listed addresses through Outlook, as the loads email does
        private void bu_GroupboxEmail_Click(object sender, EventArgs e)
        {
            // If no browser is visible, the mail goes out with an empty subject and body.
            string subject = "";
            string body = "";
            if (webBrowserSA.Visible == true) { subject = "Sales-DC Outstanding Sales Qty"; body = ri_SalesCAN.Text; }
            else if (webBrowserDC.Visible == true) { subject = "USA-DCS Outstanding Sales Qty"; body = ri_SalesUSA.Text; }
            else if (webBrowserPH.Visible == true) { subject = "Farms Outstanding Sales Qty"; body = ri_SalesFarms.Text; }
            else if (webBrowserCA.Visible == true) { subject = "Orders Cancelled"; body = ri_SalesCancellations.Text; }
            else if (webBrowserAR.Visible == true) { subject = "Sales Lines Adjusted to 0 Qty"; body = ri_SalesCorrections.Text; }
            else if (webBrowserRE.Visible == true) { subject = "Pending Redirect Qty"; body = ri_SalesRedirects.Text; }

            Outlook.Application outlookapp = new Outlook.Application();
            Outlook._NameSpace ns = outlookapp.GetNamespace("mapi");
            // Logs on with no profile or password given, showing a dialog and opening a new
            // session, so Outlook may ask the user for a profile.
            ns.Logon(System.Reflection.Missing.Value, System.Reflection.Missing.Value, true, true);
            Outlook.MailItem mailItem = outlookapp.CreateItem(Outlook.OlItemType.olMailItem);
            mailItem.Importance = Outlook.OlImportance.olImportanceHigh;
            mailItem.Subject = subject;
            mailItem.HTMLBody = body;
            // Every list item is taken as a string, and each recipient is resolved against the
            // address book as it is added.
            foreach (string sRecipient in li_SalesEmail.Items) mailItem.Recipients.Add(sRecipient).Resolve();
            mailItem.Send();
            // Logs off only after Send has been called, ending the session opened above.
            ns.Logoff();
        }
    }
}
