/*
 * Switches the sales report area between a data grid and one web browser view whenever the layout
 * combo box selection changes, so exactly one of the seven controls is visible at a time.
 */
using System;
using System.Windows.Forms;
using RestSharp;
using Microsoft.Office.Interop.Excel;
using System.Net.Mail;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using Microsoft.Win32;

namespace Daily_Email
{
    public partial class Form1
    {
        private void co_SalesReportLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive, so any other text, including an empty
            // selection, falls through to the browser view.
            if(co_SalesReportLayout.Text == "DATASET")
            {
                this.dg_SalesData.Visible = true;
                this.webBrowserAR.Visible = false;
                this.webBrowserCA.Visible = false;
                this.webBrowserDC.Visible = false;
                this.webBrowserPH.Visible = false;
                this.webBrowserRE.Visible = false;
                this.webBrowserSA.Visible = false;
            }
            else
            {
                this.dg_SalesData.Visible = false;
                this.webBrowserAR.Visible = false;
                this.webBrowserCA.Visible = false;
                this.webBrowserDC.Visible = false;
                this.webBrowserPH.Visible = false;
                this.webBrowserRE.Visible = false;
                this.webBrowserSA.Visible = true;
            }
            
        }
    }
}
