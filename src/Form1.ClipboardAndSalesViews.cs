/*
 * Copies the today and tomorrow grids to the clipboard, and switches what the sales area shows
 * when a template or data radio button changes. The four copy methods share one pattern: select
 * every cell of a grid, ask the grid for a clipboard payload, and pass it to the clipboard only
 * when one comes back. Each of the six template handlers resets the recipient list and the email
 * group, bolds its own button and shows one web browser. While context_MenuHTMLEditor is checked,
 * it also shows that browser's rich text box and a refresh button. Each of the seven data handlers
 * shows one of seven grids and hides the rest, so all of the state lives in the form's controls
 * and the last handler to run decides what the user sees.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RestSharp.Extensions;
using RestSharp;
using RestSharp.Authenticators;
using Daily_Email;

namespace Daily_Email
{
    public partial class Form1 : Form
    {
        // copy all rows todaydetails
        private void copyTodayDetailsToClipboard()
        {
            // SelectAll has to come first because GetClipboardContent packs only the selected
            // cells. The selection is not cleared afterwards, so after a copy the grid shows every
            // cell highlighted.
            dg_TodayDetails.SelectAll();
            // The returned DataObject carries the selected cells in the grid's clipboard formats,
            // such as tab-separated text and HTML, so the same copy can be pasted into a
            // spreadsheet or into a formatted email body.
            DataObject dataObj = dg_TodayDetails.GetClipboardContent();
            // When the grid gives no payload, for example because it has no cells, the clipboard
            // is not touched and whatever it held before stays there.
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }

        // copy all rows todaySummary
        private void copyTodaySummaryToClipboard()
        {
            // Same steps as copyTodayDetailsToClipboard, but for dg_TodaySummary. The selection is
            // left in place afterwards.
            dg_TodaySummary.SelectAll();
            DataObject dataObj = dg_TodaySummary.GetClipboardContent();
            // With a single argument, SetDataObject does not ask the clipboard to keep the data
            // once the program exits, so a paste must happen while the form is still running.
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }
        // copy all rows tomorrowDetails
        private void copyTomorrowDetailsToClipboard()
        {
            // The same select, fetch and guarded-set sequence as the today grids, applied to
            // dg_TomorrowDetails.
            dg_TomorrowDetails.SelectAll();
            DataObject dataObj = dg_TomorrowDetails.GetClipboardContent();
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }

        // copy all rows TomorrowSummary
        private void copyTomorrowSummaryToClipboard()
        {
            // A successful copy here replaces the whole clipboard, so content placed there by an
            // earlier copy method is gone afterwards.
            dg_TomorrowSummary.SelectAll();
            DataObject dataObj = dg_TomorrowSummary.GetClipboardContent();
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }


        #region  Email Templates


        /// <summary>
        /// CheckedChanged fires both when this button becomes checked and when it becomes
        /// unchecked. The body never reads ra_SalesCAN.Checked, so it applies its full layout in
        /// both cases, and the layout that remains comes from whichever template handler runs last.
        /// </summary>
        private void ra_SalesCAN_CheckedChanged(object sender, EventArgs e) //Radio Button Canada
        {
            // Every template switch clears li_SalesEmail and hides gro_Email, so a recipient list
            // built for one template does not carry over to another.
            li_SalesEmail.Items.Clear();
            gro_Email.Visible = false;
            // new Font(prototype, style) keeps the family and size and changes only the style. As
            // a result, after any template handler runs, exactly one of the six template buttons
            // is bold: the one belonging to that handler.
            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Bold);
            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Regular);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Regular);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Regular);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Regular);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Regular);

            // The HTML editor menu item chooses between two layouts. When it is checked, the
            // chosen browser, its matching rich text box and the refresh button are shown; when it
            // is not, only the browser is shown. Both branches hide the other five browser and
            // rich text pairs, so exactly one browser is visible afterwards.
            if (context_MenuHTMLEditor.Checked == true)
            {
                bu_SalesHTMLrefresh.Visible = true;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                // Canada pairs webBrowserSA with ri_SalesCAN. The browser names do not match the
                // template names, so check this mapping before copying a block into another
                // handler.
                webBrowserSA.Visible = true;
                ri_SalesCAN.Visible = true;
            }
            else
            {
                bu_SalesHTMLrefresh.Visible = false;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = true;
                // Outside editor mode, even the chosen template's rich text box stays hidden,
                // leaving only the rendered view.
                ri_SalesCAN.Visible = false;
            }

            // The send button is enabled with no condition. It therefore also becomes enabled when
            // this handler runs because its button was unchecked.
            bu_SalesEmail.Enabled = true;
        }


        /// <summary>
        /// The USA counterpart: the same reset and bolding, showing webBrowserDC and, in editor
        /// mode, ri_SalesUSA.
        /// </summary>
        private void ra_SalesUSA_CheckedChanged(object sender, EventArgs e)// Radio Button USA
        {
            li_SalesEmail.Items.Clear();
            gro_Email.Visible = false;
            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Regular);
            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Bold);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Regular);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Regular);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Regular);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Regular);
            // The same two-way split as the Canada handler; only the pair set to true is
            // different.
            if (context_MenuHTMLEditor.Checked == true)
            {
                bu_SalesHTMLrefresh.Visible = true;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserDC.Visible = true;
                ri_SalesUSA.Visible = true;
            }
            else
            {
                bu_SalesHTMLrefresh.Visible = false;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserDC.Visible = true;
                ri_SalesUSA.Visible = false;
            }
            bu_SalesEmail.Enabled = true;
        }

        /// <summary>
        /// The Farms counterpart, whose pair is webBrowserPH and ri_SalesFarms.
        /// </summary>
        private void ra_SalesFarms_CheckedChanged(object sender, EventArgs e) // Radio Button Farms
        {
            li_SalesEmail.Items.Clear();
            gro_Email.Visible = false;
            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Regular);
            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Regular);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Bold);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Regular);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Regular);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Regular);

            if (context_MenuHTMLEditor.Checked == true)
            {
                bu_SalesHTMLrefresh.Visible = true;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
                webBrowserPH.Visible = true;
                ri_SalesFarms.Visible = true;
            }
            else
            {
                bu_SalesHTMLrefresh.Visible = false;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
                webBrowserPH.Visible = true;
                ri_SalesFarms.Visible = false;
            }
            bu_SalesEmail.Enabled = true;
        }

        /// <summary>
        /// The Redirect counterpart, whose pair is webBrowserRE and ri_SalesRedirects; the rich
        /// text box name is plural, unlike the button ra_SalesRedirect.
        /// </summary>
        private void ra_SalesRedirect_CheckedChanged(object sender, EventArgs e) // Radio Button Redirect
        {
            li_SalesEmail.Items.Clear();
            gro_Email.Visible = false;
            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Regular);
            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Regular);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Regular);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Bold);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Regular);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Regular);

            // As in the other handlers, each of the twelve browser and rich text controls gets
            // exactly one value in each branch, so the order of the assignments does not affect
            // the result.
            if (context_MenuHTMLEditor.Checked == true)
            {
                bu_SalesHTMLrefresh.Visible = true;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;

                webBrowserRE.Visible = true;
                ri_SalesRedirects.Visible = true;
            }
            else
            {
                bu_SalesHTMLrefresh.Visible = false;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
                webBrowserRE.Visible = true;
                ri_SalesRedirects.Visible = false;
            }
            bu_SalesEmail.Enabled = true;
        }

        /// <summary>
        /// The Corrections counterpart, whose pair is webBrowserAR and ri_SalesCorrections.
        /// </summary>
        private void ra_SalesCorrections_CheckedChanged(object sender, EventArgs e) // Radio Corrections
        {
            li_SalesEmail.Items.Clear();
            gro_Email.Visible = false;
            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Regular);
            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Regular);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Regular);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Regular);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Bold);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Regular);

            if (context_MenuHTMLEditor.Checked == true)
            {
                bu_SalesHTMLrefresh.Visible = true;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;

                webBrowserAR.Visible = true;
                ri_SalesCorrections.Visible = true;
            }
            else
            {
                bu_SalesHTMLrefresh.Visible = false;
                webBrowserCA.Visible = false;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserAR.Visible = true;
                ri_SalesCorrections.Visible = false;
            }
            bu_SalesEmail.Enabled = true;
        }

        /// <summary>
        /// The Cancellations counterpart, whose pair is webBrowserCA and ri_SalesCancellations.
        /// </summary>
        private void ra_SalesCancellations_CheckedChanged(object sender, EventArgs e) //Radio Cancellations
        {
            li_SalesEmail.Items.Clear();
            gro_Email.Visible = false;
            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Regular);
            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Regular);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Regular);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Regular);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Regular);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Bold);

            if (context_MenuHTMLEditor.Checked == true)
            {
                bu_SalesHTMLrefresh.Visible = true;
                // Here the chosen pair is set visible first rather than last. Every control still
                // receives a single value, so the final layout follows the same rule as in the
                // other five handlers.
                webBrowserCA.Visible = true;
                ri_SalesCancellations.Visible = true;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
            }
            else
            {
                bu_SalesHTMLrefresh.Visible = false;
                // Outside editor mode, only webBrowserCA is shown, and ri_SalesCancellations stays
                // hidden as in the other handlers.
                webBrowserCA.Visible = true;
                ri_SalesCancellations.Visible = false;
                webBrowserDC.Visible = false;
                ri_SalesUSA.Visible = false;
                webBrowserPH.Visible = false;
                ri_SalesFarms.Visible = false;
                webBrowserAR.Visible = false;
                ri_SalesCorrections.Visible = false;
                webBrowserRE.Visible = false;
                ri_SalesRedirects.Visible = false;
                webBrowserSA.Visible = false;
                ri_SalesCAN.Visible = false;
            }
            bu_SalesEmail.Enabled = true;
        }
        #endregion


        #region Data Options


        /// <summary>
        /// Like the template handlers, this runs on both check and uncheck without reading Checked.
        /// Each of the seven data handlers assigns all seven grids with exactly one set to true, so
        /// the visible grid is the one belonging to whichever of these handlers ran last.
        /// </summary>
        private void radioButton12_CheckedChanged(object sender, EventArgs e)
        {
            // Every grid is set explicitly, not just the one shown before, so no handler needs to
            // know which grid was visible earlier.
            dg_SalesData.Visible = true;
            dg_changelog.Visible = false;
            dg_changelogfiltered.Visible = false;
            dg_TodayDetails.Visible = false;
            dg_TodaySummary.Visible = false;
            dg_TomorrowDetails.Visible = false;
            dg_TomorrowSummary.Visible = false;
        }

        /// <summary>
        /// Shows dg_changelog alone and hides the sales grid and the other five grids.
        /// </summary>
        private void radioButtonD2_CheckedChanged(object sender, EventArgs e)
        {
            dg_SalesData.Visible = false;
            dg_changelog.Visible = true;
            dg_changelogfiltered.Visible = false;
            dg_TodayDetails.Visible = false;
            dg_TodaySummary.Visible = false;
            dg_TomorrowDetails.Visible = false;
            dg_TomorrowSummary.Visible = false;
        }

        /// <summary>
        /// dg_changelogfiltered and dg_changelog are separate grids, so switching between them
        /// changes only visibility and leaves the contents of each grid as they were.
        /// </summary>
        private void radioButtonD3_CheckedChanged(object sender, EventArgs e)
        {
            dg_SalesData.Visible = false;
            dg_changelog.Visible = false;
            dg_changelogfiltered.Visible = true;
            dg_TodayDetails.Visible = false;
            dg_TodaySummary.Visible = false;
            dg_TomorrowDetails.Visible = false;
            dg_TomorrowSummary.Visible = false;
        }

        /// <summary>
        /// This handler shows dg_TodayDetails, the grid copied by copyTodayDetailsToClipboard.
        /// </summary>
        private void radioButtonD4_CheckedChanged(object sender, EventArgs e)
        {
            // Only visibility changes; the rows and the selection of every grid are left as they
            // were, including a select-all left by an earlier copy.
            dg_SalesData.Visible = false;
            dg_changelog.Visible = false;
            dg_changelogfiltered.Visible = false;
            dg_TodayDetails.Visible = true;
            dg_TodaySummary.Visible = false;
            dg_TomorrowDetails.Visible = false;
            dg_TomorrowSummary.Visible = false;
        }

        /// <summary>
        /// This handler shows dg_TodaySummary, the grid copied by copyTodaySummaryToClipboard.
        /// </summary>
        private void radioButtonD5_CheckedChanged(object sender, EventArgs e)
        {
            // The same one-true, six-false pattern, with dg_TodaySummary as the grid that stays
            // visible.
            dg_SalesData.Visible = false;
            dg_changelog.Visible = false;
            dg_changelogfiltered.Visible = false;
            dg_TodayDetails.Visible = false;
            dg_TodaySummary.Visible = true;
            dg_TomorrowDetails.Visible = false;
            dg_TomorrowSummary.Visible = false;
        }

        /// <summary>
        /// This handler shows dg_TomorrowDetails, the grid copied by
        /// copyTomorrowDetailsToClipboard.
        /// </summary>
        private void radioButtonD6_CheckedChanged(object sender, EventArgs e)
        {
            // The same pattern again; dg_TomorrowDetails is the only grid left visible.
            dg_SalesData.Visible = false;
            dg_changelog.Visible = false;
            dg_changelogfiltered.Visible = false;
            dg_TodayDetails.Visible = false;
            dg_TodaySummary.Visible = false;
            dg_TomorrowDetails.Visible = true;
            dg_TomorrowSummary.Visible = false;
        }

        /// <summary>
        /// This handler shows dg_TomorrowSummary, the grid copied by
        /// copyTomorrowSummaryToClipboard.
        /// </summary>
        private void radioButtonD7_CheckedChanged(object sender, EventArgs e)
        {
            // The last of the seven views; once it runs, dg_TomorrowSummary is the only grid shown
            // until another data handler runs.
            dg_SalesData.Visible = false;
            dg_changelog.Visible = false;
            dg_changelogfiltered.Visible = false;
            dg_TodayDetails.Visible = false;
            dg_TodaySummary.Visible = false;
            dg_TomorrowDetails.Visible = false;
            dg_TomorrowSummary.Visible = true;
        }

        #endregion
    }
}
