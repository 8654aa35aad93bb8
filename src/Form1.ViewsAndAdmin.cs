/*
 * Switches the views in the changelog and loads panels from radio buttons, and toggles raw-HTML
 * editors for the loads and sales browsers from context-menu items. Refresh buttons push edited
 * HTML back into the browsers, and typing the admin code adds two extra tabs. The handlers share
 * no fields of their own. They coordinate only through the Visible and Checked state of the form's
 * controls, so the result of an editor toggle depends on which view is showing at the moment it is
 * clicked.
 */
using System;
using System.Drawing;
using System.Net.Mail;
using System.Runtime.Remoting.Contexts;
using System.Windows.Forms;

namespace Daily_Email
{
    public partial class Form1 : Form, IDailyEmail_Updatable
    {
        private void rad_ChangelogReport_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button losing the check and the one gaining it, so
            // testing Checked lets only the newly selected button switch the views. Without it,
            // the button being cleared would also act and could undo the switch.
            if (rad_ChangelogReport.Checked == true) 
            {
                dg_changelogfiltered.Visible = false;
                webBrowserChangelog.Visible = true;
            }
        }
        private void rad_ChangeLogDataSet_CheckedChanged(object sender, EventArgs e)
        {
            if (rad_ChangeLogDataSet.Checked == true)
            {
                dg_changelogfiltered.Visible = true;
                webBrowserChangelog.Visible = false;
            }
        }
        private void webBrowserChangelog_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        private void dg_changelog_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void ra_LoadsReport_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the five loads handlers sets all five views and all five fonts, so exactly
            // one view is visible and one button is bold whichever button was selected before.
            // Adding a sixth view means updating every handler.
            if (ra_LoadsReport.Checked== true)
            {
                webBrowserLoads.Visible = true;
                dg_TodayDetails.Visible = false;
                dg_TodaySummary.Visible= false;
                dg_TomorrowDetails.Visible = false;
                dg_TomorrowSummary.Visible = false;

                // A new Font is built from the button's current font with only the style replaced,
                // so family and size are kept. Bold marks the button whose view is showing.
                ra_LoadsReport.Font = new Font(ra_LoadsReport.Font, FontStyle.Bold);
                ra_LoadsTodaySummary.Font = new Font(ra_LoadsTodaySummary.Font, FontStyle.Regular);
                ra_LoadsTodayDetails.Font = new Font(ra_LoadsTodayDetails.Font, FontStyle.Regular);
                ra_LoadsTomSummary.Font = new Font(ra_LoadsTomSummary.Font, FontStyle.Regular);
                ra_LoadsTomDetails.Font = new Font(ra_LoadsTomDetails.Font, FontStyle.Regular);
                
            }
        }

        private void ra_LoadsTodaySummary_CheckedChanged(object sender, EventArgs e)
        {
            // Like the other loads handlers, this one acts only when its button becomes checked.
            // When its button is cleared, the newly checked button's handler sets the views
            // instead.
            if (ra_LoadsTodaySummary.Checked == true)
            {
                webBrowserLoads.Visible = false;
                dg_TodayDetails.Visible = false;
                dg_TodaySummary.Visible = true;
                dg_TomorrowDetails.Visible = false;
                dg_TomorrowSummary.Visible = false;

                ra_LoadsReport.Font = new Font(ra_LoadsReport.Font, FontStyle.Regular);
                ra_LoadsTodaySummary.Font = new Font(ra_LoadsTodaySummary.Font, FontStyle.Bold);
                ra_LoadsTodayDetails.Font = new Font(ra_LoadsTodayDetails.Font, FontStyle.Regular);
                ra_LoadsTomSummary.Font = new Font(ra_LoadsTomSummary.Font, FontStyle.Regular);
                ra_LoadsTomDetails.Font = new Font(ra_LoadsTomDetails.Font, FontStyle.Regular);


            }

        }

        private void ra_LoadsTodayDetails_CheckedChanged(object sender, EventArgs e)
        {
            if (ra_LoadsTodayDetails.Checked==true)
            {
                webBrowserLoads.Visible = false;
                dg_TodayDetails.Visible = true;
                dg_TodaySummary.Visible = false;
                dg_TomorrowDetails.Visible = false;
                dg_TomorrowSummary.Visible = false;

                ra_LoadsReport.Font = new Font(ra_LoadsReport.Font, FontStyle.Regular);
                ra_LoadsTodaySummary.Font = new Font(ra_LoadsTodaySummary.Font, FontStyle.Regular);
                ra_LoadsTodayDetails.Font = new Font(ra_LoadsTodayDetails.Font, FontStyle.Bold);
                ra_LoadsTomSummary.Font = new Font(ra_LoadsTomSummary.Font, FontStyle.Regular);
                ra_LoadsTomDetails.Font = new Font(ra_LoadsTomDetails.Font, FontStyle.Regular);


            }
        }

        private void ra_LoadsTomSummary_CheckedChanged(object sender, EventArgs e)
        {
            if (ra_LoadsTomSummary.Checked==true)
            {
                webBrowserLoads.Visible = false;
                dg_TodayDetails.Visible = false;
                dg_TodaySummary.Visible = false;
                dg_TomorrowDetails.Visible = false;
                dg_TomorrowSummary.Visible = true;

                ra_LoadsReport.Font = new Font(ra_LoadsReport.Font, FontStyle.Regular);
                ra_LoadsTodaySummary.Font = new Font(ra_LoadsTodaySummary.Font, FontStyle.Regular);
                ra_LoadsTodayDetails.Font = new Font(ra_LoadsTodayDetails.Font, FontStyle.Regular);
                ra_LoadsTomSummary.Font = new Font(ra_LoadsTomSummary.Font, FontStyle.Bold);
                ra_LoadsTomDetails.Font = new Font(ra_LoadsTomDetails.Font, FontStyle.Regular);


            }
        }

        private void ra_LoadsTomDetails_CheckedChanged(object sender, EventArgs e)
        {
            if (ra_LoadsTomDetails.Checked==true)
            {
                webBrowserLoads.Visible = false;
                dg_TodayDetails.Visible = false;
                dg_TodaySummary.Visible = false;
                dg_TomorrowDetails.Visible = true;
                dg_TomorrowSummary.Visible = false;

                ra_LoadsReport.Font = new Font(ra_LoadsReport.Font, FontStyle.Regular);
                ra_LoadsTodaySummary.Font = new Font(ra_LoadsTodaySummary.Font, FontStyle.Regular);
                ra_LoadsTodayDetails.Font = new Font(ra_LoadsTodayDetails.Font, FontStyle.Regular);
                ra_LoadsTomSummary.Font = new Font(ra_LoadsTomSummary.Font, FontStyle.Regular);
                ra_LoadsTomDetails.Font = new Font(ra_LoadsTomDetails.Font, FontStyle.Bold);

       
            }
        }

        private void context_MenuLoadsHTMLEditor_Click(object sender, EventArgs e)
        {
            // The menu item's own Checked flag is the on/off state of editor mode, and each click
            // flips it by hand. Turning the mode off hides both the editor and its refresh button.
            if (context_MenuLoadsHTMLEditor.Checked == true)
            {
                context_MenuLoadsHTMLEditor.Checked = false;
                ri_Loads.Visible = false;
                bu_LoadsHTMLrefresh.Visible = false;
            }
            else
            {
                context_MenuLoadsHTMLEditor.Checked = true;
                // The loads editor only appears when the rendered report is the visible view; if a
                // grid is showing, only the refresh button appears. The radio handlers never touch
                // ri_Loads, so later view switches leave the editor shown or hidden as it was at
                // this click.
                if (webBrowserLoads.Visible == true)
                {
                    ri_Loads.Visible = true;
                }
                bu_LoadsHTMLrefresh.Visible = true;

            }
        }

        private void context_MenuHTMLEditor_Click(object sender, EventArgs e)
        {
            // The sales menu item works like the loads toggle, but chooses one of six editors to
            // match whichever sales browser is visible.
            if (context_MenuHTMLEditor.Checked == true) 
            {
                context_MenuHTMLEditor.Checked = false;

                ri_SalesRedirects.Visible = false;
                ri_SalesCAN.Visible = false;
                ri_SalesCorrections.Visible = false;
                ri_SalesCancellations.Visible = false;
                ri_SalesFarms.Visible = false;
                ri_SalesUSA.Visible = false;

                bu_SalesHTMLrefresh.Visible= false;
            }
            else
            {
                context_MenuHTMLEditor.Checked = true;

                // The checks run in the order RE, SA, AR, CA, PH, DC, and the first visible
                // browser wins. Each branch shows one editor and hides the other five. For
                // example, if only webBrowserCA is visible, the first three tests fail and
                // ri_SalesCancellations is shown. If no browser is visible, no branch runs, the
                // editors keep their current state and only the refresh button appears.
                if (webBrowserRE.Visible == true) 
                {
                    ri_SalesRedirects.Visible = true;

                    ri_SalesCAN.Visible = false;
                    ri_SalesCorrections.Visible = false;
                    ri_SalesCancellations.Visible = false;
                    ri_SalesFarms.Visible = false;
                    ri_SalesUSA.Visible = false;
                }
                else if (webBrowserSA.Visible == true)
                {
                    ri_SalesCAN.Visible = true;

                    ri_SalesRedirects.Visible = false;
                    ri_SalesCorrections.Visible = false;
                    ri_SalesCancellations.Visible= false;
                    ri_SalesFarms.Visible = false;
                    ri_SalesUSA.Visible = false;
                }
                else if (webBrowserAR.Visible == true)
                {
                    ri_SalesCorrections.Visible = true;

                    ri_SalesRedirects.Visible = false;
                    ri_SalesCAN.Visible = false;
                    ri_SalesCancellations.Visible = false;
                    ri_SalesFarms.Visible = false;
                    ri_SalesUSA.Visible = false;
                }
                else if (webBrowserCA.Visible == true) 
                {
                    ri_SalesCancellations.Visible = true;

                    ri_SalesRedirects.Visible = false;
                    ri_SalesCAN.Visible = false;
                    ri_SalesCorrections.Visible = false;
                    ri_SalesFarms.Visible = false;
                    ri_SalesUSA.Visible = false;
                }
                else if (webBrowserPH.Visible == true) 
                {
                    ri_SalesFarms.Visible= true;

                    ri_SalesRedirects.Visible = false;
                    ri_SalesCAN.Visible = false;
                    ri_SalesCorrections.Visible = false;
                    ri_SalesCancellations.Visible = false;
                    ri_SalesUSA.Visible = false;
                }
                else if (webBrowserDC.Visible == true)
                {
                    ri_SalesUSA.Visible = true;

                    ri_SalesRedirects.Visible = false;
                    ri_SalesCAN.Visible = false;
                    ri_SalesCorrections.Visible = false;
                    ri_SalesCancellations.Visible = false;
                    ri_SalesFarms.Visible = false;
                }

                // The refresh button appears whenever editor mode is switched on, even if no
                // matching browser was visible.
                bu_SalesHTMLrefresh.Visible = true;
            }
        }

        private void bu_LoadsHTMLrefresh_Click(object sender, EventArgs e)
        {
            // Assigning DocumentText makes the browser reload with the editor's text, replacing
            // whatever page it showed. This happens whether the editor box is currently visible or
            // not.
            webBrowserLoads.DocumentText = ri_Loads.Text;
        }

        private void bu_SalesHTMLrefresh_Click(object sender, EventArgs e)
        {
            // All six sales browsers are reloaded from their editors on every click, not only the
            // one being edited. Text left in a hidden editor is therefore also rendered.
            webBrowserRE.DocumentText = ri_SalesRedirects.Text;
            webBrowserSA.DocumentText = ri_SalesCAN.Text;
            webBrowserAR.DocumentText = ri_SalesCorrections.Text;
            webBrowserCA.DocumentText = ri_SalesCancellations.Text;
            webBrowserPH.DocumentText = ri_SalesFarms.Text;
            webBrowserDC.DocumentText = ri_SalesUSA.Text;
        }

        private void bu_MainTarget_Click(object sender, EventArgs e)
        {
            // This only reveals the code box, and nothing here hides it again. The tabs themselves
            // are added by te_AdminCode_TextChanged.
            te_AdminCode.Visible = true;
        }

        private void la_HEADER_BLACK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every keystroke, so the hidden tabs are added as soon as the full code, the
        /// adminCode setting written in capitals, has been typed. ToUpper makes the match
        /// case-insensitive.
        /// </summary>
        private void te_AdminCode_TextChanged(object sender, EventArgs e)
        {
            if (te_AdminCode.Text.ToUpper()== Properties.Settings.Default.adminCode)
            {
                // Both pages are appended after the existing tabs, admin first, so they appear at
                // the end of tab_Main.
                tab_Main.TabPages.Add(tab_admin);
                tab_Main.TabPages.Add(tab_datasets);

            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the non-control components the form owns. They are released only on
            // an explicit dispose, then base.Dispose handles the form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
