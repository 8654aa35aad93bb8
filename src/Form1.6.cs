using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using RestSharp;

namespace Daily_Email
{
    public partial class Form1 : Form, IDailyEmail_Updatable
    {
        private void bu_SalesEmail_Click(object sender, EventArgs e)
        {
            // Disabled before anything is added, so a second click cannot append the same
            // addresses again.
            bu_SalesEmail.Enabled = false;

            // Test mode is checked first and wins over any visible report.
            if (ch_TEST.Checked == true)
            {
                li_SalesEmail.Items.Add("sales.tester@mailhost.example");
            }
            else if (webBrowserSA.Visible == true)
            {
                // Only the first visible browser in this chain is used. If none is visible,
                // nothing is added but the panel still opens.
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

            gro_Email.Visible = true;
        }

        // adds the first entry and up to twenty more of a comma separated list of sales emails (duplicates kept)
        private void AddOutstandingSalesEmails(string outstanding)
        {
            string list = outstanding.Replace("\"", "");
            // A value with no comma adds nothing.
            if (list.Count(x => x == ',') > 0)
            {
                var emails = list.Split(',');
                li_SalesEmail.Items.Add(emails[0].ToString());
                // Index 0 plus 1 to 20 caps the list at 21. For example, 30 addresses add the
                // first 21.
                for (int i = 1; i <= 20 && i < emails.Length; i++)
                {
                    lefttofquote = emails[i].ToString();
                    var moveemails = lefttofquote.Split(',');
                    li_SalesEmail.Items.Add(moveemails[0].ToString());
                }
            }
        }
    }
}
