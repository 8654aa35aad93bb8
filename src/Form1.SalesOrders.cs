/*
 * Builds six HTML email bodies about sales orders that are still open, using data pulled from an
 * OData web service. The click handler downloads every not-completely-shipped order with an
 * appointment date on or before the picked date, then fetches the item lines of each order due to
 * ship by today. It writes one grid row per line into dg_SalesData, then adds per-order totals for
 * items whose number starts with "A". Finally it sorts each row into a redirect, cancellation,
 * correction, Sales-DC, USA or farm section and shows each finished page in its own web browser
 * control. The JSON replies are not deserialized but read by string splitting, and every call runs
 * synchronously on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using RestSharp;

namespace Daily_Email
{
    public partial class Form1 : Form, IDailyEmail_Updatable
    {
        /// <summary>
        /// Runs in three passes over shared form state: download and parse into dg_SalesData,
        /// compute order totals into columns 12 to 14, then route rows into the ri_ text controls
        /// and web browsers. The Sales-DC pass also makes one reservation request for each
        /// qualifying line, so the handler can take a while when there are many orders.
        /// </summary>
        private void bu_SalesCalcu_Click(object sender, EventArgs e)
        {
            // Hides the email panel and shows the progress label before the slow network work
            // starts. Clearing the grid first keeps rows from an earlier run out of the new totals
            // and sections.
            gro_Email.Visible = false;
            la_Percent.Visible = true;
            dg_SalesData.Rows.Clear();
            string docnu = "",
                   sctn = "",
                   cty = "",
                   capd = "",
                   capt = "",
                   shpd = "",
                   compship = "",
                   locode = "",
                   camnu = "";
            // The picked date is formatted as yyyy-MM-dd so that it can be placed straight into
            // the OData DateTime literal in the filter below, with a midnight time appended.
            bookeddate = dtp_Sales.Value.ToString("yyyy-MM-dd");
            dg_SalesData.Rows.Clear();
            // Asks only for the fields the parser reads later, limited to orders that are not
            // completely shipped and whose appointment date is on or before the picked date.
            // Results are sorted by appointment date and then order number, so all rows of one
            // order end up next to each other in the grid.
            var salesOrderClient = new RestClient(Properties.Settings.Default.erpAddress + "/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/salesorder?$select=No,Location_Code,Campaign_No,Sell_to_Customer_Name,Ship_to_City,IBNAT_Appoint_Date,Shipment_Date78900,IBNAT_Appoint_Time,Completely_Shipped36869&$filter=Completely_Shipped36869%20eq%20false%20and%20IBNAT_Appoint_Date%20le%20DateTime%27" + bookeddate + "T00:00:00.0000000%27&$orderby=IBNAT_Appoint_Date, No");
            salesOrderClient.Timeout = -1;
            var salesOrderRequest = new RestRequest(Method.GET);
            // The text of MAIN_NAVAUTHO is sent as given after "Basic ", so that control must
            // already hold the encoded credential string the server expects.
            salesOrderRequest.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text);
            IRestResponse salesOrderResponse = salesOrderClient.Execute(salesOrderRequest);
            // On an unsuccessful reply the handler hides the progress label, shows the status and
            // error text, and returns with the grid left empty.
            if (!salesOrderResponse.IsSuccessful) { la_Percent.Visible = false; MessageBox.Show("Download failed: " + salesOrderResponse.StatusDescription + salesOrderResponse.ErrorMessage); return; }
            salesOrders = salesOrderResponse.Content;
            // Counts orders by replacing each "No":" marker with a tilde and then counting tildes.
            // Three orders give three markers, so totalcount is 4, the same as the number of
            // pieces a split on that marker produces.
            int totalcount = salesOrders.Replace("\"No\":\"", "~").Count(x => x == '~') + 1;
            int pulled = 0;
            // The condition i != 0 never stops the loop in practice. It ends only through the
            // break taken when no i-th order piece exists.
            for (int i = 1; i != 0; ++i)
            {
                // Repaints the label only when the last digit of the current second is even. For
                // example, a second of "36" gives "6" and a repaint, while "37" skips it, so the
                // label is not redrawn on every order.
                string second = DateTime.Now.ToString("ss").Substring(1, 1);
                if (second == "0" || second == "2" || second == "4" || second == "6" || second == "8")
                {
                    la_Percent.Text = "Pulling ... " + (Convert.ToDecimal(i) / Convert.ToDecimal(totalcount)).ToString("0.0%");
                    la_Percent.Refresh();
                }
                try
                {
                    // Splitting the whole reply on the "No":" marker puts order i in piece i,
                    // because piece 0 is the text before the first order. When i passes the last
                    // piece, the index throws, pulled records that i, and the loop stops.
                    orderField = salesOrders.Split(new[] { "\"No\":\"" }, StringSplitOptions.None)[i].ToString();
                    docnu = orderField.Split(new[] { "\"," }, StringSplitOptions.None)[0].ToString();
                }
                catch
                {
                    pulled = i;
                    break;
                }
                try
                {
                    // Each field is found the same way, by taking the i-th piece after its own
                    // marker. This relies on every order carrying each field exactly once and in
                    // the same order. If an extraction fails, the variable keeps the value it had
                    // for the previous order.
                    orderField = salesOrders.Split(new[] { "\"Sell_to_Customer_Name\":\"" }, StringSplitOptions.None)[i].ToString();
                    sctn = orderField.Split(new[] { "\"," }, StringSplitOptions.None)[0].ToString().ToLower();
                    // The name is lowercased first because ToTitleCase leaves all-caps words as
                    // they are. "NORTH STORE" only becomes "North Store" after this step.
                    sctn = textInfo.ToTitleCase(sctn);
                }
                catch { }
                try
                {
                    orderField = salesOrders.Split(new[] { "\"Ship_to_City\":\"" }, StringSplitOptions.None)[i].ToString();
                    // City and location values are cut at the next quote instead of at a quote
                    // followed by a comma, so the value ends wherever its closing quote is,
                    // whatever comes after it.
                    cty = orderField.Split(new[] { "\"" }, StringSplitOptions.None)[0].ToString().ToLower();
                    cty = textInfo.ToTitleCase(cty);
                }
                catch { }
                try
                {
                    orderField = salesOrders.Split(new[] { "\"Location_Code\":\"" }, StringSplitOptions.None)[i].ToString();
                    locode = orderField.Split(new[] { "\"" }, StringSplitOptions.None)[0].ToString();
                }
                catch { }
                try
                {
                    orderField = salesOrders.Split(new[] { "\"IBNAT_Appoint_Date\":\"" }, StringSplitOptions.None)[i].ToString();
                    // Keeps the first ten characters, the yyyy-MM-dd part of the timestamp the
                    // service returns, which drops the time portion.
                    capd = orderField.Split(new[] { "\"" }, StringSplitOptions.None)[0].ToString().Substring(0, 10);
                }
                catch { }
                try
                {

                    orderField = salesOrders.Split(new[] { "\"Shipment_Date78900\":\"" }, StringSplitOptions.None)[i].ToString();
                    // The shipment date is read for every order because it is needed both for the
                    // appointment fallback below and for the due check.
                    shpd = orderField.Split(new[] { "\"" }, StringSplitOptions.None)[0].ToString().Substring(0, 10);
                }
                catch { }

                // A value equal to DateTime.MinValue's date means no appointment was set, so the
                // shipment date is shown instead.
                if (capd == "0001-01-01")
                {
                    capd = shpd;
                }

                // Only orders whose shipment date is today or earlier have their lines fetched.
                // Later orders add nothing to the grid, even though the query above admitted them
                // by appointment date.
                if (Convert.ToDateTime(shpd) <= DateTime.Today)
                {
                    try
                    {
                        orderField = salesOrders.Split(new[] { "\"IBNAT_Appoint_Time\":\"" }, StringSplitOptions.None)[i].ToString();
                        // The appointment time is cut to its first five characters, so "08:30:00"
                        // becomes "08:30".
                        capt = orderField.Split(new[] { "\"," }, StringSplitOptions.None)[0].ToString().Substring(0, 5);
                    }
                    catch { }
                    try
                    {
                        orderField = salesOrders.Split(new[] { "\"Completely_Shipped36869\":" }, StringSplitOptions.None)[i].ToString();
                        // Completely_Shipped is an unquoted JSON boolean, so its marker has no
                        // opening quote and the value is cut at the next comma, giving text such
                        // as "false".
                        compship = orderField.Split(new[] { "," }, StringSplitOptions.None)[0].ToString();
                    }
                    catch { }
                    try
                    {
                        orderField = salesOrders.Split(new[] { "\"Campaign_No\":\"" }, StringSplitOptions.None)[i].ToString();
                        // The campaign number ends up in column 11, and the routing pass matches
                        // it against "REDIRECT" and "CANCELLED".
                        camnu = orderField.Split(new[] { "\"," }, StringSplitOptions.None)[0].ToString();
                    }
                    catch { }

                    string salesLines = "";
                    // Fetches only the lines of type Item for this one document number. The number
                    // is inserted between the encoded quotes of the filter.
                    var lineClient = new RestClient(Properties.Settings.Default.erpAddress + "/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/IBBI_Sales_Line?$select=Document_No,Type,No,Quantity,Location_Code,Outstanding_Quantity&$filter=Document_No%20eq%20%27" + docnu + "%27%20and%20Type%20eq%20%27Item%27");
                    lineClient.Timeout = -1;
                    var lineRequest = new RestRequest(Method.GET);
                    lineRequest.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text);
                    // This reply is not checked for success. An empty body splits into one piece,
                    // so index 1 throws right away and the order adds no rows.
                    salesLines = lineClient.Execute(lineRequest).Content;
                    string trac = "";
                    // Same piece-index scheme as the order loop, but applied to this order's
                    // lines. It stops when no further "No":" piece exists.
                    for (int c = 1; c != 0; ++c)
                    {
                        string itemnu = "", descr = "", codey = "", otst = "";
                        try
                        {
                            itemnu = salesLines.Split(new[] { "\"No\":\"" }, StringSplitOptions.None)[c].ToString().Split(new[] { "\"," }, StringSplitOptions.None)[0].ToString();
                        }
                        catch
                        {
                            break;
                        }
                        try
                        {
                            codey = salesLines.Split(new[] { "\"Location_Code\":\"" }, StringSplitOptions.None)[c].ToString().Split(new[] { "\"," }, StringSplitOptions.None)[0].ToString();
                        }
                        catch { }
                        try
                        {
                            otst = salesLines.Split(new[] { "\"Outstanding_Quantity\":\"" }, StringSplitOptions.None)[c].ToString().Split(new[] { "\"" }, StringSplitOptions.None)[0].ToString();
                        }
                        catch { }
                        try
                        {
                            // trac is declared outside the line loop, so a failed Quantity
                            // extraction reuses the previous line's quantity. The other line
                            // fields are reset to empty strings at the top of each pass.
                            trac = salesLines.Split(new[] { "\"Quantity\":\"" }, StringSplitOptions.None)[c].ToString().Split(new[] { "\"" }, StringSplitOptions.None)[0].ToString();
                        }
                        catch { }
                        // Subtracts one to skip the grid's last row, the new-row placeholder that
                        // appears when a grid allows users to add rows.
                        int rows = dgv_DataSetITEMS.RowCount - 1;
                        descr = "";
                        // Linear search of the item grid, matching column 0 after trimming against
                        // the item number and taking column 1 as the description. An item with no
                        // match keeps an empty description.
                        for (int k = 0; k < rows; k++)
                        {
                            if (dgv_DataSetITEMS.Rows[k].Cells[0].Value.ToString().Trim() == itemnu)
                            {
                                descr = dgv_DataSetITEMS.Rows[k].Cells[1].Value.ToString();
                                break;
                            }
                        }

                        // Sets the column layout the rest of the handler depends on: 0 order, 1
                        // customer, 2 city, 3 date, 4 time, 5 shipped flag, 6 item, 7 quantity, 8
                        // outstanding, 9 location, 10 description, 11 campaign. Columns 12 to 14
                        // are filled in the next pass.
                        dg_SalesData.Rows.Add(new Object[] { docnu, sctn, cty, capd, capt, compship, itemnu, Convert.ToDecimal(trac), Convert.ToDecimal(otst), codey, descr, camnu });
                    }
                }
            }
            la_Percent.Text = "Complete";
            la_Percent.Refresh();
            // Second pass: for each row, scans every row again to sum its order's "A" items. The
            // cost grows with the square of the row count.
            int defaultQty = 0; decimal orderOutstanding = 0, defaultShare = 0, orderTotal = 0;
            for (int i = 0, loopTo = dg_SalesData.RowCount - 1; i < loopTo; i++)
            {
                // Every row starts with zero totals and a zero share, formatted as "000.0%", so
                // rows the totals pass skips still hold values that the routing pass can compare.
                dg_SalesData.Rows[i].Cells[12].Value = defaultQty;
                dg_SalesData.Rows[i].Cells[13].Value = defaultQty;
                dg_SalesData.Rows[i].Cells[14].Value = defaultShare.ToString("000.0%");
                string second = DateTime.Now.ToString("ss").Substring(1, 1);
                if (second == "0" || second == "2" || second == "4" || second == "6" || second == "8")
                {
                    // Shows the fixed ratio pulled/totalcount. After a full parse both are the
                    // piece count, for example 4/4, so the label reads "100.0%" for this whole
                    // pass.
                    la_Percent.Text = "Pulling ... " + (Convert.ToDecimal(pulled) / Convert.ToDecimal(totalcount)).ToString("0.0%");
                    la_Percent.Refresh();
                }
                string foundordernum = dg_SalesData.Rows[i].Cells[0].Value.ToString();
                orderOutstanding = 0;
                orderTotal = 0;
                // For the current order, this sums the outstanding quantity and the total quantity
                // over item numbers starting with "A" only.
                for (int x = 0, loopTo1 = dg_SalesData.RowCount - 1; x < loopTo1; x++)
                {
                    // A row whose cell is null, or whose item number is empty so that Substring(0,
                    // 1) throws, is skipped and adds nothing to the sums.
                    try
                    {
                        if (dg_SalesData.Rows[x].Cells[0].Value.ToString() == foundordernum)
                        {
                            if (dg_SalesData.Rows[x].Cells[6].Value.ToString().Substring(0, 1) == "A")
                            {
                                orderOutstanding = orderOutstanding + Convert.ToDecimal(dg_SalesData.Rows[x].Cells[8].Value);
                                orderTotal = orderTotal + Convert.ToDecimal(dg_SalesData.Rows[x].Cells[7].Value);
                            }
                        }
                    }
                    catch { }
                }
                dg_SalesData.Rows[i].Cells[12].Value = defaultQty;
                dg_SalesData.Rows[i].Cells[13].Value = defaultQty;
                dg_SalesData.Rows[i].Cells[14].Value = defaultShare.ToString("000.0%");
                try
                {
                    // Only rows whose item starts with "A" get the order totals. Every other row
                    // keeps 0 in column 12, and that makes it a candidate for the corrections
                    // section later.
                    if (dg_SalesData.Rows[i].Cells[6].Value.ToString().Substring(0, 1) == "A")
                    {
                        // Convert.ToInt32 rounds a decimal to the nearest integer, sending exact
                        // halves to the even neighbour, so a total of 2.5 is stored as 2.
                        dg_SalesData.Rows[i].Cells[12].Value = Convert.ToInt32(orderOutstanding);
                        dg_SalesData.Rows[i].Cells[13].Value = Convert.ToInt32(orderTotal);
                        if (dg_SalesData.Rows[i].Cells[8].Value.ToString() != "0")
                        {
                            // The share is this line's outstanding quantity divided by the order's
                            // A-item total. With 5 outstanding and a total of 20, it is 0.25,
                            // formatted as "025.0%". A total of zero throws, and the catch then
                            // writes the zero share.
                            dg_SalesData.Rows[i].Cells[14].Value = (Convert.ToDecimal(dg_SalesData.Rows[i].Cells[8].Value) / Convert.ToDecimal(dg_SalesData.Rows[i].Cells[13].Value)).ToString("000.0%");
                        }
                    }
                }
                catch 
                {
                    dg_SalesData.Rows[i].Cells[14].Value = defaultShare.ToString("000.0%");
                }
            }
            string htmltable = "";
            // Each section starts as plain HTML text held in a text control. Rows are appended to
            // it below, and the page wrapper is added after the routing loop.
            ri_SalesCorrections.Text = "Hello AR,<br />The following order lines need to be corrected: (Qty is now 0)<br /><br />\n\n";
            ri_SalesCAN.Text = "Hello SalesDC,<br />The following sales order lines have outstanding quantities: (Need to be shipped in NAV)<br /><br />\n\n";
            ri_SalesRedirects.Text = "Hello Accounting,<br />The following REDIRECT orders are still pending shipment quantities: (Qty's need to be verified or shipped in NAV)<br />\n\n";
            ri_SalesCancellations.Text = "Hello Accounting,<br />The following sales orders are CANCELLED and need to be archived and removed or date adjusted: <br /><br />\n\n";
            ri_SalesUSA.Text = "Hello NFF USA,<br />The following sales order lines have outstanding quantities for DC2 and Delta: (Need to be shipped in NAV)<br />\n";
            ri_SalesFarms.Text = "Hello Phases,<br />The following sales order lines have outstanding quantities for our Farm Locations: (Need to be shipped in NAV)<br />\n\n";
            // Header of the nine-column lot table. Only the Sales-DC body includes this table, and
            // it gets one row for each reservation entry read below.
            htmltable = "<table width='100%' style='border:Solid 2px Red;'>\n";
            htmltable = htmltable + "<tr>\n";
            htmltable = htmltable + "<td><font Color=Blue>Sales Order</font></td>\n";
            htmltable = htmltable + "<td><font Color=Blue>Customer</font></td>\n";
            htmltable = htmltable + "<td><font Color=Blue>City</font></td>\n";
            htmltable = htmltable + "<td><font Color=Blue>Ship Date</font></td>\n";
            htmltable = htmltable + "<td><font Color=Blue>Item No</font></td>\n";
            htmltable = htmltable + "<td><font Color=Blue>Description</font></td>\n";
            htmltable = htmltable + "<td><font Color=Blue>Outstanding Qty</font></td>\n";
            htmltable = htmltable + "<td><font Color=Blue>Lot No</font></td>\n";
            htmltable = htmltable + "<td><font Color=Blue>Tracked Qty</font></td>\n";
            htmltable = htmltable + "</tr>";
            // Each section remembers the last order number it printed. Consecutive lines of the
            // same order then share one bold header, and any change of order number starts a new
            // header in that section.
            string lastCorrectionOrder = "",
                   lastRedirectOrder = "",
                   lastFarmOrder = "",
                   lastSalesDcOrder = "",
                   lastUsaOrder = "",
                   lastCancelOrder = "";
            // Conditions are tested in order: REDIRECT with outstanding above zero, then
            // CANCELLED, then zero totals, then Sales-DC, then USA or farm locations. A row goes
            // to the first section it matches, so a REDIRECT line with nothing outstanding can
            // still land in corrections.
            for (int x = 0, loopTo2 = dg_SalesData.RowCount - 1; x < loopTo2; x++)
            {
                // The unit label depends on a case-sensitive search of the description: "Lbs"
                // gives "lbs", and anything else gives "cs".
                string unit = "cs";
                if (dg_SalesData.Rows[x].Cells[10].Value.ToString().Contains("Lbs"))
                {
                    unit = "lbs";
                }
                if (dg_SalesData.Rows[x].Cells[11].Value.ToString() == "REDIRECT" && Convert.ToDecimal(dg_SalesData.Rows[x].Cells[8].Value) > 0)
                {
                    try
                    {
                        // A line of the same order as the previous redirect line adds only an
                        // indented item row. A new order adds a header with order, date, customer
                        // and city, then records its number.
                        if (dg_SalesData.Rows[x].Cells[0].Value.ToString() == lastRedirectOrder)
                        {
                            ri_SalesRedirects.Text = ri_SalesRedirects.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                        }
                        else
                        {
                            ri_SalesRedirects.Text = ri_SalesRedirects.Text + ("<b>" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[x].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[2].Value.ToString() + "</i><br />\n\n\n");
                            ri_SalesRedirects.Text = ri_SalesRedirects.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                            lastRedirectOrder = dg_SalesData.Rows[x].Cells[0].Value.ToString();
                        }
                    }
                    catch
                    {
                        ri_SalesRedirects.Text = ri_SalesRedirects.Text + ("<b>" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[x].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[2].Value.ToString() + "</i><br />\n\n\n");
                        ri_SalesRedirects.Text = ri_SalesRedirects.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                    }
                }
                else if (dg_SalesData.Rows[x].Cells[11].Value.ToString() == "CANCELLED")
                {
                    // Cancelled lines are listed whatever their outstanding quantity is, using the
                    // same header-then-item grouping as the redirect section.
                    try
                    {
                        if (dg_SalesData.Rows[x].Cells[0].Value.ToString() == lastCancelOrder)
                        {
                            ri_SalesCancellations.Text = ri_SalesCancellations.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                        }
                        else
                        {
                            ri_SalesCancellations.Text = ri_SalesCancellations.Text + ("<b>" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[x].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp" + dg_SalesData.Rows[x].Cells[2].Value.ToString() + "</i><br />\n\n\n");
                            ri_SalesCancellations.Text = ri_SalesCancellations.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                            lastCancelOrder = dg_SalesData.Rows[x].Cells[0].Value.ToString();
                        }
                    }
                    catch
                    {
                        ri_SalesCancellations.Text = ri_SalesCancellations.Text + ("<b>" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[x].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp" + dg_SalesData.Rows[x].Cells[2].Value.ToString() + "</i><br />\n\n\n");
                        ri_SalesCancellations.Text = ri_SalesCancellations.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                    }
                }
                else if (dg_SalesData.Rows[x].Cells[12].Value.ToString() == "0" && dg_SalesData.Rows[x].Cells[7].Value.ToString() == "0")
                {
                    // Lines land here when column 12 reads "0" and the quantity reads "0". That
                    // happens when the order's A-item outstanding total rounds to zero, or when
                    // the item does not start with "A" and so kept the default zero.
                    try
                    {
                        if (dg_SalesData.Rows[x].Cells[0].Value.ToString() == lastCorrectionOrder)
                        {
                            ri_SalesCorrections.Text = ri_SalesCorrections.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                        }
                        else
                        {
                            ri_SalesCorrections.Text = ri_SalesCorrections.Text + ("<b>" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[x].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[2].Value.ToString() + "</i><br />\n\n\n");
                            ri_SalesCorrections.Text = ri_SalesCorrections.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                            lastCorrectionOrder = dg_SalesData.Rows[x].Cells[0].Value.ToString();
                        }
                    }
                    catch
                    {
                        ri_SalesCorrections.Text = ri_SalesCorrections.Text + ("<b>" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[x].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[2].Value.ToString() + "</i><br />\n\n\n");
                        ri_SalesCorrections.Text = ri_SalesCorrections.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                    }
                }
                else if (dg_SalesData.Rows[x].Cells[9].Value.ToString() == "NFFSALESDC" && Convert.ToDecimal(dg_SalesData.Rows[x].Cells[8].Value) > 0)
                {
                    // Inside the Sales-DC branch, only A items for customers whose name does not
                    // start with "ZZ" are reported. Other rows that matched this branch produce no
                    // output in any section.
                    if (dg_SalesData.Rows[x].Cells[6].Value.ToString().Substring(0, 1) == "A" && dg_SalesData.Rows[x].Cells[1].Value.ToString().Substring(0, 2) != "ZZ")
                    {
                        try
                        {
                            if (dg_SalesData.Rows[x].Cells[0].Value.ToString() == lastSalesDcOrder)
                            {
                                ri_SalesCAN.Text = ri_SalesCAN.Text + ("&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;\n" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<b>\n" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + "</b>" + unit + "&nbsp;&nbsp;&nbsp;&nbsp;\n<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i>&nbsp;ordered<br />\n\n");
                            }
                            else
                            {
                                ri_SalesCAN.Text = ri_SalesCAN.Text + ("<b>" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "\n</b>&nbsp;&nbsp;&nbsp;&nbsp;\n" + dg_SalesData.Rows[x].Cells[3].Value.ToString() + "\n&nbsp;&nbsp;&nbsp;&nbsp;<i><b>\n" + dg_SalesData.Rows[x].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;\n" + dg_SalesData.Rows[x].Cells[2].Value.ToString() + "</i><br />\n\n");
                                ri_SalesCAN.Text = ri_SalesCAN.Text + ("&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;\n" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "\n&nbsp;&nbsp;&nbsp;&nbsp;<b>\n" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + "</b>" + unit + "&nbsp;&nbsp;&nbsp;&nbsp;\n<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i>&nbsp;ordered<br />\n\n");
                                lastSalesDcOrder = dg_SalesData.Rows[x].Cells[0].Value.ToString();
                            }
                        }
                        catch
                        {
                            ri_SalesCAN.Text = ri_SalesCAN.Text + ("<b>" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "\n</b>&nbsp;&nbsp;&nbsp;&nbsp;\n" + dg_SalesData.Rows[x].Cells[3].Value.ToString() + "\n&nbsp;&nbsp;&nbsp;&nbsp;<i><b>\n" + dg_SalesData.Rows[x].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;\n" + dg_SalesData.Rows[x].Cells[2].Value.ToString() + "</i><br />\n\n");
                            ri_SalesCAN.Text = ri_SalesCAN.Text + ("&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;\n" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "\n&nbsp;&nbsp;&nbsp;&nbsp;<b>\n" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + "</b>" + unit + "&nbsp;&nbsp;&nbsp;&nbsp;\n<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i>&nbsp;ordered<br />\n\n");
                        }
                        string reservations = "";
                        // Requests the reservations for this exact location, item and order
                        // number, which is passed as Source_ID. Every qualifying line costs one
                        // blocking request.
                        var reservationClient = new RestClient(Properties.Settings.Default.erpAddress + "/FensaToFarmJF/OData/Company('FENSATO%20FARMS%20LIVE')/Reservations?$select=Item_No,Location_Code,Lot_No,Source_ID,Quantity_Base&$filter=Location_Code%20eq%20%27NFFSALESDC%27%20and%20Item_No%20eq%20%27" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "%27%20and%20Source_ID%20eq%20%27" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "%27");
                        reservationClient.Timeout = -1;
                        var reservationRequest = new RestRequest(Method.GET);
                        reservationRequest.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text);
                        reservations = reservationClient.Execute(reservationRequest).Content;
                        string lotno = "";
                        string qty = "";
                        decimal totalqty = 0M;
                        // Walks the reservation entries by piece index and breaks when no further
                        // Lot_No piece exists. A reply with no entries therefore adds nothing
                        // except the summary below.
                        for (int c = 1; c != 0; ++c)
                        {
                            lotno = "";
                            qty = "";
                            try
                            {
                                lotno = reservations.Split(new[] { "\"Lot_No\":\"" }, StringSplitOptions.None)[c].ToString().Split(new[] { "\"," }, StringSplitOptions.None)[0].ToString();
                            }
                            catch
                            {
                                break;
                            }
                            try
                            {
                                qty = reservations.Split(new[] { "\"Quantity_Base\":\"" }, StringSplitOptions.None)[c].ToString().Split(new[] { "\"," }, StringSplitOptions.None)[0].ToString();
                                // Flips the sign of the reservation quantity, so a Quantity_Base
                                // of -12 is shown as 12 and adds 12 to totalqty.
                                qty = (Convert.ToDecimal(qty) * -1M).ToString();
                            }
                            catch { }
                            // Only entries that have a lot number count toward the tracked total
                            // and get a "tracked" line in the body.
                            if (lotno != "")
                            {
                                totalqty = totalqty + Convert.ToDecimal(qty);
                                ri_SalesCAN.Text = ri_SalesCAN.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;-&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>" + qty + "</b>" + unit + "&nbsp;&nbsp;&nbsp;&nbsp;" + lotno + "&nbsp;tracked<br />\n\n\n");
                            }

                            // Because a missing Lot_No ends the loop, this branch is reached only
                            // when the service returns an empty lot number. That entry becomes a
                            // red "Not Tracked" row in the table.
                            if (lotno == "")
                            {
                                htmltable = htmltable + "<tr>\n";
                                htmltable = htmltable + "<td font Color=Red>" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "</td>\n";
                                htmltable = htmltable + "<td font Color=Red>" + dg_SalesData.Rows[x].Cells[1].Value.ToString() + "</td>\n";
                                htmltable = htmltable + "<td font Color=Red>" + dg_SalesData.Rows[x].Cells[2].Value.ToString() + "</td>\n";
                                htmltable = htmltable + "<td font Color=Red>" + dg_SalesData.Rows[x].Cells[3].Value.ToString() + "</td>\n";
                                htmltable = htmltable + "<td font Color=Red>" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "</td>\n";
                                htmltable = htmltable + "<td font Color=Red>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</td>\n";
                                htmltable = htmltable + "<td font Color=Red>" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + "</td>\n";
                                htmltable = htmltable + "<td><font Color=Red>Not Tracked</font></td>\n";
                                htmltable = htmltable + "<td font Color=Red>" + qty + "</td>\n";
                                htmltable = htmltable + "</tr>\n\n";
                            }
                            else
                            {
                                htmltable = htmltable + "<tr>\n";
                                htmltable = htmltable + "<td Color=Black>" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "</td>\n";
                                htmltable = htmltable + "<td Color=Black>" + dg_SalesData.Rows[x].Cells[1].Value.ToString() + "</td>\n";
                                htmltable = htmltable + "<td Color=Black>" + dg_SalesData.Rows[x].Cells[2].Value.ToString() + "</td>\n";
                                htmltable = htmltable + "<td Color=Black>" + dg_SalesData.Rows[x].Cells[3].Value.ToString() + "</td>\n";
                                htmltable = htmltable + "<td Color=Black>" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "</td>\n";
                                htmltable = htmltable + "<td Color=Black>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</td>\n";
                                htmltable = htmltable + "<td Color=Black>" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + "</td>\n";
                                htmltable = htmltable + "<td Color=Black>" + lotno + "</td>\n";
                                htmltable = htmltable + "<td Color=Black>" + qty + "</td>\n";
                                htmltable = htmltable + "</tr>\n\n";
                            }
                        }
                        // Compares the tracked total with the line's outstanding quantity. With 10
                        // outstanding, reservations of -4 and -6 give 10 and "Fully Tracked", only
                        // -4 gives "Partially Tracked", and none gives "Not Item Tracked".
                        if (totalqty == 0)
                        {
                            ri_SalesCAN.Text = ri_SalesCAN.Text + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;__________\n<u><b><Font Color=Red>***Not Item Tracked***</b></u></font><br /><br />\n\n\n";
                        }
                        else if (totalqty == Convert.ToDecimal(dg_SalesData.Rows[x].Cells[8].Value))
                        {
                            ri_SalesCAN.Text = ri_SalesCAN.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;__________\n<u><b>" + totalqty + "</b>" + unit + " item tracked of the <b>" + Convert.ToDecimal(dg_SalesData.Rows[x].Cells[8].Value) + "</b>" + unit + " ordered\n&nbsp;<Font Color=Green><b>***Fully Tracked***</u></b></font><br /><br />\n\n\n");
                        }
                        else
                        {
                            ri_SalesCAN.Text = ri_SalesCAN.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;__________\n<u><b>" + totalqty + "</b>" + unit + " item tracked of the <b>"+ Convert.ToDecimal(dg_SalesData.Rows[x].Cells[8].Value) + "</b>" + unit + " ordered\n&nbsp;<Font Color=Orange><b>***Partially Tracked***</u></b></font><br /><br />\n\n\n");
                        }
                    }
                }
                else
                {
                    // Rows that reach this final else go to the USA section only for DC2 or
                    // NFFDELTA with a positive outstanding quantity. Otherwise they go to the farm
                    // section when the location contains NFFPH.
                    if (dg_SalesData.Rows[x].Cells[9].Value.ToString() == "DC2" || dg_SalesData.Rows[x].Cells[9].Value.ToString() == "NFFDELTA")
                    {
                        if (Convert.ToDecimal(dg_SalesData.Rows[x].Cells[8].Value) > 0)
                        {
                            try
                            {
                                if (dg_SalesData.Rows[x].Cells[0].Value.ToString() == lastUsaOrder)
                                {
                                    // The USA item line shows the full location code, so readers
                                    // can tell the two locations apart under one order header.
                                    ri_SalesUSA.Text = ri_SalesUSA.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[9].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                                }
                                else
                                {
                                    ri_SalesUSA.Text = ri_SalesUSA.Text + ("<br /><b>" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[x].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[2].Value.ToString() + "</i><br />\n");
                                    ri_SalesUSA.Text = ri_SalesUSA.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[9].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                                    lastUsaOrder = dg_SalesData.Rows[x].Cells[0].Value.ToString();
                                }
                            }
                            catch
                            {
                                ri_SalesUSA.Text = ri_SalesUSA.Text + ("<br /><b>" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[x].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[2].Value.ToString() + "</i><br />\n");
                                ri_SalesUSA.Text = ri_SalesUSA.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[9].Value.ToString().Substring(3, 3) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                            }
                        }
                    }
                    else if (dg_SalesData.Rows[x].Cells[9].Value.ToString().Contains("NFFPH") && Convert.ToDecimal(dg_SalesData.Rows[x].Cells[8].Value) > 0)
                    {
                        // Farm lines follow the same grouping scheme as the other sections, with
                        // the location shortened for display.
                        try
                        {
                            if (dg_SalesData.Rows[x].Cells[0].Value.ToString() == lastFarmOrder)
                            {
                                // Substring(3, 3) shows three characters starting at index 3, so a
                                // location "NFFPH2" is displayed as "PH2".
                                ri_SalesFarms.Text = ri_SalesFarms.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[9].Value.ToString().Substring(3, 3) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                            }
                            else
                            {
                                ri_SalesFarms.Text = ri_SalesFarms.Text + ("<br /><b>" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[x].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[2].Value.ToString() + "</i><br />\n");
                                ri_SalesFarms.Text = ri_SalesFarms.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[9].Value.ToString().Substring(3, 3) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                                lastFarmOrder = dg_SalesData.Rows[x].Cells[0].Value.ToString();
                            }
                        }
                        catch
                        {
                            ri_SalesFarms.Text = ri_SalesFarms.Text + ("<br /><b>" + dg_SalesData.Rows[x].Cells[0].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[3].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;<i><b>" + dg_SalesData.Rows[x].Cells[1].Value.ToString() + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[2].Value.ToString() + "</i><br />\n");
                            ri_SalesFarms.Text = ri_SalesFarms.Text + ("&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; -&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[6].Value.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<b>(" + dg_SalesData.Rows[x].Cells[8].Value.ToString() + unit + ")</b>&nbsp;&nbsp;&nbsp;&nbsp;" + dg_SalesData.Rows[x].Cells[9].Value.ToString().Substring(3, 3) + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<i>" + dg_SalesData.Rows[x].Cells[10].Value.ToString() + "</i><br />\n\n\n");
                        }
                    }
                }
            }
            // Closes the lot table only after every Sales-DC line has added its rows.
            htmltable = htmltable + "</table>\n";
            // Each section body is wrapped in a full HTML page with a heading, the form's stphrase
            // text for that section and a footer row of link buttons. The page is then loaded into
            // that section's web browser control.
            ri_SalesRedirects.Text = "<HTML>\n" + "<HEAD>\n" + "<h1 style=\"background-color:lightgrey;font-family:segoe ui light;font-size:30px;font-style:Regular; \"><font Color=\"444444\">Pending Redirect Qty</font></h1>" + "</HEAD>\n" + "<BODY><P>\n" + ri_SalesRedirects.Text + stphrase7 + "<div style=\"background-color:grey;color:white;padding:20px\">" + "<tr>" + "<td><a href= 'https://intranet.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://intranet.example/:f:/s/ERPsystem/SOP_FOLDER_LINK' ><button><font size=\"4\">SOP & Training Document</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://apps.powerapps.com/play/YOUR_APP_ID?tenantId=YOUR_TENANT_ID&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td>" + "</tr></BODY>\n" + "</HTML>";
            webBrowserRE.DocumentText = ri_SalesRedirects.Text;
            ri_SalesCancellations.Text = "<HTML>\n" + "<HEAD>\n" + "<h1 style=\"background-color:lightgrey;font-family:segoe ui light;font-size:30px;font-style:Regular; \"><font Color=\"444444\">Orders Cancelled</font></h1>" + "</HEAD>\n" + "<BODY><P>\n" + ri_SalesCancellations.Text + stphrase9 + "<div style=\"background-color:grey;color:white;padding:20px\">" + "<tr>" + "<td><a href= 'https://intranet.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://intranet.example/:f:/s/ERPsystem/SOP_FOLDER_LINK' ><button><font size=\"4\">SOP & Training Document</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://apps.powerapps.com/play/YOUR_APP_ID?tenantId=YOUR_TENANT_ID&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td>" + "</tr></BODY>\n" + "</HTML>";
            webBrowserCA.DocumentText = ri_SalesCancellations.Text;
            ri_SalesCorrections.Text = "<HTML>\n" + "<HEAD>\n" + "<h1 style=\"background-color:lightgrey;font-family:segoe ui light;font-size:30px;font-style:Regular; \"><font Color=\"444444\">Sales Lines Adjusted to 0 Qty</font></h1>" + "</HEAD>\n" + "<BODY><P>\n" + ri_SalesCorrections.Text + stphrase8 + "<div style=\"background-color:grey;color:white;padding:20px\">" + "<tr>" + "<td><a href= 'https://intranet.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://intranet.example/:f:/s/ERPsystem/SOP_FOLDER_LINK' ><button><font size=\"4\">SOP & Training Document</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://apps.powerapps.com/play/YOUR_APP_ID?tenantId=YOUR_TENANT_ID&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td>" + "</tr></BODY>\n" + "</HTML>";
            webBrowserAR.DocumentText = ri_SalesCorrections.Text;
            // The Sales-DC page is the only one that includes the lot table, which is placed after
            // its stphrase5 text and before the footer.
            ri_SalesCAN.Text = "<HTML>\n" + "<HEAD>\n" + "<h1 style=\"background-color:lightgrey;font-family:segoe ui light;font-size:30px;font-style:Regular; \"><font Color=\"444444\">Sales-DC Outstanding Sales Qty</font></h1>" + "</HEAD>\n" + "<BODY><P>\n" + ri_SalesCAN.Text + stphrase5 + htmltable + "<div style=\"background-color:grey;color:white;padding:20px\">" + "<tr>" + "<td><a href= 'https://intranet.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://intranet.example/:f:/s/ERPsystem/SOP_FOLDER_LINK' ><button><font size=\"4\">SOP & Training Document</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://apps.powerapps.com/play/YOUR_APP_ID?tenantId=YOUR_TENANT_ID&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td>" + "</tr></BODY>\n" + "</HTML>";
            webBrowserSA.DocumentText = ri_SalesCAN.Text;
            ri_SalesUSA.Text = "<HTML>\n" + "<HEAD>\n" + "<h1 style=\"background-color:lightgrey;font-family:segoe ui light;font-size:30px;font-style:Regular; \"><font Color=\"444444\">USA-DCS Outstanding Sales Qty</font></h1>" + "</HEAD>\n" + "<BODY><P>\n" + ri_SalesUSA.Text + stphrase4 + "<div style=\"background-color:grey;color:white;padding:20px\">" + "<tr>" + "<td><a href= 'https://intranet.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://intranet.example/:f:/s/ERPsystem/SOP_FOLDER_LINK' ><button><font size=\"4\">SOP & Training Document</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://apps.powerapps.com/play/YOUR_APP_ID?tenantId=YOUR_TENANT_ID&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td>" + "</tr></BODY>\n" + "</HTML>";
            webBrowserDC.DocumentText = ri_SalesUSA.Text;
            ri_SalesFarms.Text = "<HTML>\n" + "<HEAD>\n" + "<h1 style=\"background-color:lightgrey;font-family:segoe ui light;font-size:30px;font-style:Regular; \"><font Color=\"444444\">Farms Outstanding Sales Qty</font></h1>" + "</HEAD>\n" + "<BODY><P>\n" + ri_SalesFarms.Text + stphrase3 + "<div style=\"background-color:grey;color:white;padding:20px\">" + "<tr>" + "<td><a href= 'https://intranet.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://intranet.example/:f:/s/ERPsystem/SOP_FOLDER_LINK' ><button><font size=\"4\">SOP & Training Document</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://apps.powerapps.com/play/YOUR_APP_ID?tenantId=YOUR_TENANT_ID&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td>" + "<td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td>" + "<td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td>" + "</tr></BODY>\n" + "</HTML>";
            webBrowserPH.DocumentText = ri_SalesFarms.Text;
            // Puts ra_SalesCAN in bold and the other five section controls in regular type,
            // marking the Sales-DC page as the one in focus after a run.
            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Bold);
            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Regular);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Regular);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Regular);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Regular);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Regular);
            la_Percent.Text = "Complete";
            la_Percent.Refresh();
            // The completion message is modal, so the progress label stays visible until the user
            // dismisses it, and only then is it hidden.
            MessageBox.Show("Download complete");
            la_Percent.Visible = false;
        }
    }

}
