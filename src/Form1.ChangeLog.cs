/*
 * Builds a change-log report for sales or purchase orders for one chosen day from an ERP OData
 * service, and shows it as HTML. A click first pulls open sales order lines whose item number
 * starts with A into a helper grid, following up to three next-page links, so that each change can
 * later be matched to its item and customer. It then queries the change log once for each hour of
 * the day, parses every page by splitting the raw JSON text, looks up the item, customer and item
 * description for each entry, and adds a row to the change-log grid. The collected rows are copied
 * into a table, sorted by order, field and time, bound to a second grid, and read back from that
 * grid to build a grouped summary and a detail table. The finished page goes both to an embedded
 * browser and to a text box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using RestSharp;
using RestSharp.Serialization.Json;

namespace Daily_Email
{
    public partial class Form1 : System.Windows.Forms.Form, IDailyEmail_Updatable
    {

        //ChangeLog

        private void bu_ChangelogMain_Click(object sender, EventArgs e)
        {
            // Nothing happens unless both a change type and an order type are set. The order type
            // must also be at least five characters long, because its first five characters are
            // cut out below to build the table caption filter.
            if (co_ChangeLogChangeType.Text != "" && co_ChangeLogOrderType.Text != "")
            {
                // Both result grids are emptied first so the run shows only the newly downloaded
                // day. Setting the filtered grid's DataSource to null also unbinds the sorted
                // table from the previous run.
                dg_changelog.Rows.Clear();
                dg_changelogfiltered.DataSource = null;
                // Holds the odata.nextLink value of the page just parsed. An empty string means
                // the server sent no further page.
                string nextlink = "";
                //Load Sales Orders
                dg_DataSetSalesOrder.ColumnCount = 4;
                dg_DataSetSalesOrder.Columns[0].HeaderText = "Item No";
                dg_DataSetSalesOrder.Columns[1].HeaderText = "Customer";
                dg_DataSetSalesOrder.Columns[2].HeaderText = "Document No";
                dg_DataSetSalesOrder.Columns[3].HeaderText = "Line No";

                // The chosen day and the following day, both as yyyy-MM-dd. The second is needed
                // only for the last hourly window, which ends at midnight of the next day.
                string bookeddate = dtp_ChangeLog.Value.ToString("yyyy-MM-dd");
                string bookeddate2 = dtp_ChangeLog.Value.AddDays(1).ToString("yyyy-MM-dd");
                // h is the starting hour and c the ending hour of the current one-hour window. c
                // stays exactly one ahead of h for the whole hour loop.
                int h = 0;
                int c = 1;
                // Window bounds in the DateTime literal form used inside the OData filter: the day
                // text followed by, for example, T09:00:00.0000000.
                string fromadd = "";
                string toadd = "";
                // Sales Order
                if (true)
                {
                    // Asks only for the four needed fields of sales lines whose document type is
                    // Order and whose No starts with A. The query is percent-encoded by hand, so
                    // %20 is a space and %27 a single quote inside the filter.
                    var clientme = new RestClient(Properties.Settings.Default.erpAddress + "/ErpService/OData/Company('MAIN%20COMPANY%20LIVE')/IBBI_Sales_Line?$select=Document_No,Sell_to_Customer_No,No,Line_No&$filter=Document_Type%20eq%20%27Order%27%20and%20startswith(No,'A')");
                    clientme.Timeout = -1;
                    var requestme = new RestRequest(Method.GET);
                    // The text of MAIN_NAVAUTHO is sent exactly as it stands after the word Basic.
                    // It must therefore already hold the encoded credential that the service
                    // expects.
                    requestme.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text);
                    var responsme = clientme.Execute(requestme);
                    // The body is kept as raw JSON text and parsed below by string splitting, not
                    // by a JSON serializer.
                    string filter = responsme.Content;

                    //SO000001
                    int numcom = 1;
                    string ItemNo = "";
                    string CusNo = "";
                    string DocNo = "";
                    string LineNo = "";
                    ItemNo = "";
                    CusNo = "";
                    DocNo = "";
                    LineNo = "";
                    // Reads one record per pass. Splitting on the item key and taking piece numcom
                    // gives the text after its numcom-th occurrence, and cutting at the next quote
                    // leaves the value. For a body whose first item is "No":"A100", numcom 1
                    // yields A100. The loop ends when numcom runs past the last piece and the
                    // index throws.
                    while (true)
                    {
                        //"No":"0119-180FM"
                        try { ItemNo = filter.Split(new string[] { "\"No\":\"" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); }
                        catch { break; }
                        // Each field is found by its own split, so the numcom-th customer,
                        // document and line are paired with the numcom-th item. This pairing holds
                        // only while every record carries all four keys. The customer value ends
                        // at a quote followed by a comma.
                        try { CusNo = filter.Split(new string[] { "\"Sell_to_Customer_No\":\"" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); } catch { }
                        // The leading quote in each key keeps the keys apart. "No":" cannot match
                        // inside "Document_No":" because there No is preceded by an underscore,
                        // not a quote.
                        try { DocNo = filter.Split(new string[] { "\"Document_No\":\"" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); } catch { }
                        // Line_No is an unquoted number in the JSON, so its key has no opening
                        // quote and the value is cut at the next comma. For "Line_No":10000, this
                        // gives 10000.
                        try { LineNo = filter.Split(new string[] { "\"Line_No\":" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "," }, StringSplitOptions.None)[0].ToString(); } catch { }
                        // Values go in the column order set above: item, customer, document, line.
                        dg_DataSetSalesOrder.Rows.Add(ItemNo, CusNo, DocNo, LineNo);
                        numcom++;
                    }
                    // Cleared before searching the page, so a link found on an earlier page cannot
                    // be followed twice.
                    nextlink = "";
                    try
                    {
                        // The first occurrence of odata.nextLink holds the server's URL for the
                        // following page. If the key is absent, index 1 throws and the link stays
                        // empty.
                        nextlink = filter.Split(new string[] { "odata.nextLink\":\"" }, StringSplitOptions.None)[1].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString();
                    }
                    catch { nextlink = ""; }

                    // Second page of sales lines. The link is used as the full request URL with
                    // the same Basic header, and the page is parsed the same way as the first.
                    if (nextlink != "")
                    {
                        filter = "";
                        var clientme2 = new RestClient(nextlink);
                        clientme2.Timeout = -1;
                        var requestme2 = new RestRequest(Method.GET);
                        requestme2.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text);
                        var responsme2 = clientme2.Execute(requestme2);
                        // filter now holds only the new page, so the occurrence counts below refer
                        // to this page's text.
                        filter = responsme2.Content;
                        
                        // numcom restarts at 1 because the index counts occurrences within the
                        // current page only.
                        numcom = 1;
                        ItemNo = "";
                        CusNo = "";
                        DocNo = "";
                        LineNo = "";
                        ItemNo = "";
                        CusNo = "";
                        DocNo = "";
                        LineNo = "";
                        // Same record loop as for the first page. Rows are appended after those
                        // already added from the first page.
                        while (true)
                        {
                            //"No":"0119-180FM"
                            try { ItemNo = filter.Split(new string[] { "\"No\":\"" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); }
                            catch { break; }
                            try { CusNo = filter.Split(new string[] { "\"Sell_to_Customer_No\":\"" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); } catch { }
                            try { DocNo = filter.Split(new string[] { "\"Document_No\":\"" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); } catch { }
                            try { LineNo = filter.Split(new string[] { "\"Line_No\":" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "," }, StringSplitOptions.None)[0].ToString(); } catch { }
                            // Rows keep the item, customer, document, line column order that the
                            // lookups depend on.
                            dg_DataSetSalesOrder.Rows.Add(ItemNo, CusNo, DocNo, LineNo);
                            numcom++;
                        }

                        // Cleared so the third-page check sees only a link found on the second
                        // page.
                        nextlink = "";

                        try
                        {
                            nextlink = filter.Split(new string[] { "odata.nextLink\":\"" }, StringSplitOptions.None)[1].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString();
                        }
                        catch { nextlink = ""; }
                        // Third page of sales lines, fetched only when the second page carried a
                        // next link.
                        if (nextlink != "")
                        {
                            filter = "";
                            var clientme3 = new RestClient(nextlink);
                            clientme3.Timeout = -1;
                            var requestme3 = new RestRequest(Method.GET);
                            requestme3.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text);
                            var responsme3 = clientme3.Execute(requestme3);
                            filter = responsme3.Content;

                            // Index reset for the third page's text.
                            numcom = 1;
                            ItemNo = "";
                            CusNo = "";
                            DocNo = "";
                            LineNo = "";
                            ItemNo = "";
                            CusNo = "";
                            DocNo = "";
                            LineNo = "";
                            // Parses the third page into further helper grid rows, record by
                            // record as before.
                            while (true)
                            {
                                //"No":"0119-180FM"
                                try { ItemNo = filter.Split(new string[] { "\"No\":\"" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); }
                                catch { break; }
                                try { CusNo = filter.Split(new string[] { "\"Sell_to_Customer_No\":\"" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); } catch { }
                                try { DocNo = filter.Split(new string[] { "\"Document_No\":\"" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); } catch { }
                                try { LineNo = filter.Split(new string[] { "\"Line_No\":" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "," }, StringSplitOptions.None)[0].ToString(); } catch { }
                                dg_DataSetSalesOrder.Rows.Add(ItemNo, CusNo, DocNo, LineNo);
                                numcom++;
                            }

                            nextlink = "";

                            try
                            {
                                // Looks for a fourth page link in the third page.
                                nextlink = filter.Split(new string[] { "odata.nextLink\":\"" }, StringSplitOptions.None)[1].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString();
                            }
                            catch { nextlink = ""; }


                            // Fourth page, the last page this handler requests for sales lines.
                            if (nextlink != "")
                            {
                                filter = "";
                                var clientme4 = new RestClient(nextlink);
                                clientme4.Timeout = -1;
                                var requestme4 = new RestRequest(Method.GET);
                                requestme4.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text);
                                var responsme4 = clientme4.Execute(requestme4);
                                filter = responsme4.Content;

                                // Index reset for the fourth page's text.
                                numcom = 1;
                                ItemNo = "";
                                CusNo = "";
                                DocNo = "";
                                LineNo = "";
                                ItemNo = "";
                                CusNo = "";
                                DocNo = "";
                                LineNo = "";
                                // Parses the fourth page into the helper grid the same way.
                                while (true)
                                {
                                    //"No":"0119-180FM"
                                    try { ItemNo = filter.Split(new string[] { "\"No\":\"" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); }
                                    catch { break; }
                                    try { CusNo = filter.Split(new string[] { "\"Sell_to_Customer_No\":\"" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); } catch { }
                                    try { DocNo = filter.Split(new string[] { "\"Document_No\":\"" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); } catch { }
                                    try { LineNo = filter.Split(new string[] { "\"Line_No\":" }, StringSplitOptions.None)[numcom].ToString().Split(new string[] { "," }, StringSplitOptions.None)[0].ToString(); } catch { }
                                    dg_DataSetSalesOrder.Rows.Add(ItemNo, CusNo, DocNo, LineNo);
                                    numcom++;
                                }

                                nextlink = "";

                                try
                                {
                                    nextlink = filter.Split(new string[] { "odata.nextLink\":\"" }, StringSplitOptions.None)[1].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString();
                                }
                                catch { nextlink = ""; }

                                // If even the fourth page points to another page, only a message
                                // box is shown and that page is not requested. Sales lines beyond
                                // the fourth page are then missing from the lookup grid.
                                if (nextlink != "")
                                {
                                    MessageBox.Show("ERROR");
                                }

                            }

                        }

                    }

                }

                // Runs one change-log query for each hour of the chosen day, with h going from 0
                // to 23. Each query below follows at most two next links, so splitting the day
                // into 24 windows means a single query only has to fit one hour's entries into
                // that limit.
                while (h < 24)
                {
                    // Hours below 10 need a leading zero. For h=9, c is 10 and has two digits, so
                    // the window runs from T09:00 to T10:00. For h=0 it runs from T00:00 to
                    // T01:00.
                    if (h.ToString().Length == 1)
                    {
                        fromadd = bookeddate + "T0" + h.ToString() + ":00:00.0000000";
                        if (c.ToString().Length == 1)
                        {
                            toadd = bookeddate + "T0" + c.ToString() + ":00:00.0000000";
                        }
                        else
                        {
                            toadd = bookeddate + "T" + c.ToString() + ":00:00.0000000";
                        }
                    }
                    else if (h == 23)
                    {
                        fromadd = bookeddate + "T" + h.ToString() + ":00:00.0000000";
                        toadd = bookeddate2 + "T00:00:00.0000000";
                    }
                    else
                    {
                        fromadd = bookeddate + "T" + h.ToString() + ":00:00.0000000";
                        toadd = bookeddate + "T" + c.ToString() + ":00:00.0000000";
                    }
                    // Default query: entries whose table caption starts with the first five
                    // characters of the order type, for example Sales from "Sales Orders" or Purch
                    // from "Purchase Orders". Field_Caption must equal the change type and the
                    // time must fall in the window, with the oldest entry first. The window is
                    // exclusive at its start and inclusive at its end, so an entry exactly on an
                    // hour boundary lands only in the earlier window. Single quotes in the change
                    // type are doubled, as OData string literals require.
                    String TheMainChangeLog = Properties.Settings.Default.erpAddress + "/ErpService/OData/Company('MAIN%20COMPANY%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20Field_Caption%20eq%20%27" + co_ChangeLogChangeType.Text.Replace("'", "''") + "%27%20and%20Date_and_Time%20gt%20DateTime%27" + fromadd + "%27%20and%20Date_and_Time%20le%20DateTime%27" + toadd + "%27&$orderby=Date_and_Time";
                    // For sales orders the default is replaced by one of four variants, chosen by
                    // whether the change type is ALL and whether a user was typed. ALL drops the
                    // field caption test. A typed user adds a substringof test between User_ID and
                    // that text. Every variant also requires the second key field to start with
                    // SO.
                    if (co_ChangeLogOrderType.Text == "Sales Orders")
                    {
                        // ALL with no user: every field change on matching order tables within the
                        // window.
                        if (co_ChangeLogChangeType.Text == "ALL" && te_ChangeLogUser.Text == "") { TheMainChangeLog = Properties.Settings.Default.erpAddress + "/ErpService/OData/Company('MAIN%20COMPANY%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20startswith(Primary_Key_Field_2_Value,'SO')%20and%20Date_and_Time%20gt%20DateTime%27" + fromadd + "%27%20and%20Date_and_Time%20le%20DateTime%27" + toadd + "%27&$orderby=Date_and_Time"; }
                        else if (co_ChangeLogChangeType.Text == "ALL" && te_ChangeLogUser.Text != "") { TheMainChangeLog = Properties.Settings.Default.erpAddress + "/ErpService/OData/Company('MAIN%20COMPANY%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20startswith(Primary_Key_Field_2_Value,'SO')%20and%20Date_and_Time%20gt%20DateTime%27" + fromadd + "%27%20and%20Date_and_Time%20le%20DateTime%27" + toadd + "%27%20and%20substringof(User_ID, '" + te_ChangeLogUser.Text.Replace("'", "''") + "')&$orderby=Date_and_Time"; }
                        else if (te_ChangeLogUser.Text != "") { TheMainChangeLog = Properties.Settings.Default.erpAddress + "/ErpService/OData/Company('MAIN%20COMPANY%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20startswith(Primary_Key_Field_2_Value,'SO')%20and%20Field_Caption%20eq%20%27" + co_ChangeLogChangeType.Text.Replace("'", "''") + "%27%20and%20Date_and_Time%20gt%20DateTime%27" + fromadd + "%27%20and%20Date_and_Time%20le%20DateTime%27" + toadd + "%27%20and%20substringof(User_ID, '" + te_ChangeLogUser.Text.Replace("'", "''") + "')&$orderby=Date_and_Time"; }
                        else { TheMainChangeLog = Properties.Settings.Default.erpAddress + "/ErpService/OData/Company('MAIN%20COMPANY%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20startswith(Primary_Key_Field_2_Value,'SO')%20and%20Field_Caption%20eq%20%27" + co_ChangeLogChangeType.Text.Replace("'", "''") + "%27%20and%20Date_and_Time%20gt%20DateTime%27" + fromadd + "%27%20and%20Date_and_Time%20le%20DateTime%27" + toadd + "%27&$orderby=Date_and_Time"; }
                    }
                    else if (co_ChangeLogOrderType.Text == "Purchase Orders")
                    {
                        // Purchase orders use the same four variants, with PO as the prefix of the
                        // second key field. Any other order type keeps the default query, which
                        // has no key prefix and no user filter.
                        if (co_ChangeLogChangeType.Text == "ALL" && te_ChangeLogUser.Text == "") { TheMainChangeLog = Properties.Settings.Default.erpAddress + "/ErpService/OData/Company('MAIN%20COMPANY%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20startswith(Primary_Key_Field_2_Value,'PO')%20and%20Date_and_Time%20gt%20DateTime%27" + fromadd + "%27%20and%20Date_and_Time%20le%20DateTime%27" + toadd + "%27&$orderby=Date_and_Time"; }
                        else if (co_ChangeLogChangeType.Text == "ALL" && te_ChangeLogUser.Text != "") { TheMainChangeLog = Properties.Settings.Default.erpAddress + "/ErpService/OData/Company('MAIN%20COMPANY%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20startswith(Primary_Key_Field_2_Value,'PO')%20and%20Date_and_Time%20gt%20DateTime%27" + fromadd + "%27%20and%20Date_and_Time%20le%20DateTime%27" + toadd + "%27%20and%20substringof(User_ID, '" + te_ChangeLogUser.Text.Replace("'", "''") + "')&$orderby=Date_and_Time"; }
                        else if (te_ChangeLogUser.Text != "") { TheMainChangeLog = Properties.Settings.Default.erpAddress + "/ErpService/OData/Company('MAIN%20COMPANY%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20startswith(Primary_Key_Field_2_Value,'PO')%20and%20Field_Caption%20eq%20%27" + co_ChangeLogChangeType.Text.Replace("'", "''") + "%27%20and%20Date_and_Time%20gt%20DateTime%27" + fromadd + "%27%20and%20Date_and_Time%20le%20DateTime%27" + toadd + "%27%20and%20substringof(User_ID, '" + te_ChangeLogUser.Text.Replace("'", "''") + "')&$orderby=Date_and_Time"; }
                        else { TheMainChangeLog = Properties.Settings.Default.erpAddress + "/ErpService/OData/Company('MAIN%20COMPANY%20LIVE')/Change_Log?$select=User_ID,Table_No,Table_Caption,Field_Caption,Old_Value,New_Value,Primary_Key_Field_2_Value,Primary_Key_Field_3_Value,Date_and_Time&$filter=startswith(Table_Caption,'" + co_ChangeLogOrderType.Text.Substring(0, 5) + "')%20and%20startswith(Primary_Key_Field_2_Value,'PO')%20and%20Field_Caption%20eq%20%27" + co_ChangeLogChangeType.Text.Replace("'", "''") + "%27%20and%20Date_and_Time%20gt%20DateTime%27" + fromadd + "%27%20and%20Date_and_Time%20le%20DateTime%27" + toadd + "%27&$orderby=Date_and_Time"; }
                    }

                    // Fetches the first page of this hour's change log with the same Basic header.
                    var client = new RestClient(TheMainChangeLog);
                    client.Timeout = -1;
                    var request = new RestRequest(Method.GET);
                    request.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text);
                    var responsechangelog = client.Execute(request);
                    // A failed request ends the whole handler. Rows already added to dg_changelog
                    // for earlier hours stay in that grid, but the sorted grid and the HTML are
                    // not built.
                    if (!responsechangelog.IsSuccessful) { MessageBox.Show("Download failed: " + responsechangelog.StatusDescription + responsechangelog.ErrorMessage); return; }
                    // Raw JSON text again, parsed by splitting on each key.
                    string filter = responsechangelog.Content;
                    //"No":"0119-180FM"
                    //Get my changelog items

                    

                    string User = "";
                    string Field = "";
                    string Old = "";
                    string New = "";
                    string Order = "";
                    string Line = "";
                    string Date = "";
                    string Time = "";
                    // num is the piece index after splitting on a key, starting at 1. It only
                    // grows, so the loop ends through a break when no further entry is found.
                    int num = 1;
                    while (num != 0)
                    {
                        // Fields are cleared for each entry, so a key missing from this entry
                        // shows as empty. Time is not cleared here, because the date block below
                        // always sets it, either to a value or to empty.
                        User = "";
                        Field = "";
                        Old = "";
                        New = "";
                        Order = "";
                        Line = "";
                        Date = "";
                        // Order number and line number are required. If either key has no num-th
                        // occurrence, parsing of this page stops. Both values end at a quote
                        // followed by a comma.
                        try { Order = filter.Split(new string[] { "\"Primary_Key_Field_2_Value\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                        catch { break; }
                        try { Line = filter.Split(new string[] { "\"Primary_Key_Field_3_Value\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                        catch { break; }
                        // User is optional, and a failed lookup leaves it empty.
                        try { User = filter.Split(new string[] { "\"User_ID\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); } catch { }
                        try
                        {
                            // The timestamp is split into a yyyy-MM-dd date and an HH:mm:ss time.
                            // This keeps the later string sort by Time in time order within a
                            // single day. If the value cannot be parsed, the date and time are left
                            // empty.
                            Date = filter.Split(new string[] { "\"Date_and_Time\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0];
                            DateTime myDate2 = Convert.ToDateTime(Date);
                            Date = myDate2.ToString("yyyy-MM-dd");
                            Time = myDate2.ToString("HH:mm:ss");
                        }
                        catch { Date = ""; Time = ""; }
                        // The field caption is optional and ends at a quote followed by a comma.
                        try { Field = filter.Split(new string[] { "\"Field_Caption\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); } catch { }
                        // Old and new values end at the first following quote, not at quote-comma.
                        // An empty value such as "Old_Value":"" therefore gives an empty string.
                        try { Old = filter.Split(new string[] { "\"Old_Value\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); } catch { }
                        try { New = filter.Split(new string[] { "\"New_Value\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); } catch { }

                        //Get Customer
                        int numr2;
                        int limitr2;
                        // Looks up the sales line with the same document number and line number.
                        // The scan stops one short of RowCount, so the grid's last row is never
                        // compared. The first match supplies the item and customer. Purchase
                        // entries are searched against the same sales grid.
                        numr2 = dg_DataSetSalesOrder.RowCount - 1;
                        limitr2 = 0;
                        string itemno = "";
                        string customerno = "";
                        itemno = "";
                        customerno = "";
                        while (limitr2 < numr2)
                        {
                            // Cell values are trimmed before they are compared with Order and
                            // Line, which are taken from the JSON text without trimming.
                            if (dg_DataSetSalesOrder.Rows[limitr2].Cells[2].Value.ToString().Trim() == Order && dg_DataSetSalesOrder.Rows[limitr2].Cells[3].Value.ToString().Trim() == Line)
                            {
                                itemno = dg_DataSetSalesOrder.Rows[limitr2].Cells[0].Value.ToString();
                                customerno = dg_DataSetSalesOrder.Rows[limitr2].Cells[1].Value.ToString();
                                break;
                            }
                            limitr2 = limitr2 + 1;
                        }
                        //DatasetItems
                        string itemdesc = "";
                        int numr;
                        int limitr;
                        // Item description lookup: column 0 of dgv_DataSetITEMS is compared with
                        // the item number found above, and column 1 supplies the description. As
                        // with the sales grid, the last row is not compared.
                        numr = dgv_DataSetITEMS.RowCount - 1;
                        limitr = 0;
                        itemdesc = "";
                        while (limitr < numr)
                        {
                            if (dgv_DataSetITEMS.Rows[limitr].Cells[0].Value.ToString().Trim() == itemno)
                            {
                                itemdesc = dgv_DataSetITEMS.Rows[limitr].Cells[1].Value.ToString();
                                break;
                            }
                            limitr = limitr + 1;
                        }

                        //Fill Dg
                        dg_changelog.Rows.Add(Order, Line, Date, Time, User, Field, Old, New, itemno, customerno, itemdesc);
                        //Next Line
                        num = num + 1;
                    }

                    nextlink = "";

                    try
                    {
                        // Next-page link for this hour's query, empty when the page has none.
                        nextlink = filter.Split(new string[] { "odata.nextLink\":\"" }, StringSplitOptions.None)[1].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString();
                    }
                    catch { nextlink = ""; }


                    // Second page of the same hour, requested and parsed like the first. A failure
                    // here also ends the handler.
                    if (nextlink != "")
                    {
                        client = new RestClient(nextlink);
                        client.Timeout = -1;
                        request = new RestRequest(Method.GET);
                        request.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text);
                        responsechangelog = client.Execute(request);
                        if (!responsechangelog.IsSuccessful) { MessageBox.Show("Download failed: " + responsechangelog.StatusDescription + responsechangelog.ErrorMessage); return; }
                        filter = responsechangelog.Content;
                        //"No":"0119-180FM"
                        //Get my changelog items
                        


                        User = "";
                        Field = "";
                        Old = "";
                        New = "";
                        Order = "";
                        Line = "";
                        Date = "";
                        Time = "";
                        // Index restarts at 1 for the new page text.
                        num = 1;
                        while (num != 0)
                        {
                            User = "";
                            Field = "";
                            Old = "";
                            New = "";
                            Order = "";
                            Line = "";
                            Date = "";
                            // As on the first page, a missing order or line number ends parsing of
                            // this page.
                            try { Order = filter.Split(new string[] { "\"Primary_Key_Field_2_Value\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                            catch { break; }
                            try { Line = filter.Split(new string[] { "\"Primary_Key_Field_3_Value\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                            catch { break; }
                            try { User = filter.Split(new string[] { "\"User_ID\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); } catch { }
                            try
                            {
                                Date = filter.Split(new string[] { "\"Date_and_Time\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0];
                                DateTime myDate2 = Convert.ToDateTime(Date);
                                Date = myDate2.ToString("yyyy-MM-dd");
                                Time = myDate2.ToString("HH:mm:ss");
                            }
                            catch { Date = ""; Time = ""; }
                            try { Field = filter.Split(new string[] { "\"Field_Caption\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); } catch { }
                            try { Old = filter.Split(new string[] { "\"Old_Value\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); } catch { }
                            try { New = filter.Split(new string[] { "\"New_Value\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); } catch { }

                            //Get Customer
                            int numr2;
                            int limitr2;
                            // Same sales line lookup by document and line number as for the first
                            // page.
                            numr2 = dg_DataSetSalesOrder.RowCount - 1;
                            limitr2 = 0;
                            string itemno = "";
                            string customerno = "";
                            itemno = "";
                            customerno = "";
                            while (limitr2 < numr2)
                            {
                                if (dg_DataSetSalesOrder.Rows[limitr2].Cells[2].Value.ToString().Trim() == Order && dg_DataSetSalesOrder.Rows[limitr2].Cells[3].Value.ToString().Trim() == Line)
                                {
                                    itemno = dg_DataSetSalesOrder.Rows[limitr2].Cells[0].Value.ToString();
                                    customerno = dg_DataSetSalesOrder.Rows[limitr2].Cells[1].Value.ToString();
                                    break;
                                }
                                limitr2 = limitr2 + 1;
                            }
                            //DatasetItems
                            string itemdesc = "";
                            int numr;
                            int limitr;
                            // Same item description lookup as for the first page.
                            numr = dgv_DataSetITEMS.RowCount - 1;
                            limitr = 0;
                            itemdesc = "";
                            while (limitr < numr)
                            {
                                if (dgv_DataSetITEMS.Rows[limitr].Cells[0].Value.ToString().Trim() == itemno)
                                {
                                    itemdesc = dgv_DataSetITEMS.Rows[limitr].Cells[1].Value.ToString();
                                    break;
                                }
                                limitr = limitr + 1;
                            }

                            //Fill Dg
                            dg_changelog.Rows.Add(Order, Line, Date, Time, User, Field, Old, New, itemno, customerno, itemdesc);
                            //Next Line
                            num = num + 1;
                        }

                        nextlink = "";

                        try
                        {
                            nextlink = filter.Split(new string[] { "odata.nextLink\":\"" }, StringSplitOptions.None)[1].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString();
                        }
                        catch { nextlink = ""; }


                        // Third and last page requested for one hour.
                        if (nextlink != "")
                        {
                            client = new RestClient(nextlink);
                            client.Timeout = -1;
                            request = new RestRequest(Method.GET);
                            request.AddHeader("Authorization", "Basic " + MAIN_NAVAUTHO.Text);
                            responsechangelog = client.Execute(request);
                            if (!responsechangelog.IsSuccessful) { MessageBox.Show("Download failed: " + responsechangelog.StatusDescription + responsechangelog.ErrorMessage); return; }
                            filter = responsechangelog.Content;
                            //"No":"0119-180FM"
                            //Get my changelog items



                            User = "";
                            Field = "";
                            Old = "";
                            New = "";
                            Order = "";
                            Line = "";
                            Date = "";
                            Time = "";
                            // Index restarts at 1 for the third page.
                            num = 1;
                            while (num != 0)
                            {
                                User = "";
                                Field = "";
                                Old = "";
                                New = "";
                                Order = "";
                                Line = "";
                                Date = "";
                                try { Order = filter.Split(new string[] { "\"Primary_Key_Field_2_Value\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                                catch { break; }
                                try { Line = filter.Split(new string[] { "\"Primary_Key_Field_3_Value\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                                catch { break; }
                                try { User = filter.Split(new string[] { "\"User_ID\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); } catch { }
                                try
                                {
                                    Date = filter.Split(new string[] { "\"Date_and_Time\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0];
                                    DateTime myDate2 = Convert.ToDateTime(Date);
                                    Date = myDate2.ToString("yyyy-MM-dd");
                                    Time = myDate2.ToString("HH:mm:ss");
                                }
                                catch { Date = ""; Time = ""; }
                                try { Field = filter.Split(new string[] { "\"Field_Caption\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); } catch { }
                                try { Old = filter.Split(new string[] { "\"Old_Value\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); } catch { }
                                try { New = filter.Split(new string[] { "\"New_Value\":\"" }, StringSplitOptions.None)[num].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); } catch { }

                                //Get Customer
                                int numr2;
                                int limitr2;
                                // Same sales line lookup as for the earlier pages.
                                numr2 = dg_DataSetSalesOrder.RowCount - 1;
                                limitr2 = 0;
                                string itemno = "";
                                string customerno = "";
                                itemno = "";
                                customerno = "";
                                while (limitr2 < numr2)
                                {
                                    if (dg_DataSetSalesOrder.Rows[limitr2].Cells[2].Value.ToString().Trim() == Order && dg_DataSetSalesOrder.Rows[limitr2].Cells[3].Value.ToString().Trim() == Line)
                                    {
                                        itemno = dg_DataSetSalesOrder.Rows[limitr2].Cells[0].Value.ToString();
                                        customerno = dg_DataSetSalesOrder.Rows[limitr2].Cells[1].Value.ToString();
                                        break;
                                    }
                                    limitr2 = limitr2 + 1;
                                }
                                //DatasetItems
                                string itemdesc = "";
                                int numr;
                                int limitr;
                                numr = dgv_DataSetITEMS.RowCount - 1;
                                limitr = 0;
                                itemdesc = "";
                                while (limitr < numr)
                                {
                                    if (dgv_DataSetITEMS.Rows[limitr].Cells[0].Value.ToString().Trim() == itemno)
                                    {
                                        itemdesc = dgv_DataSetITEMS.Rows[limitr].Cells[1].Value.ToString();
                                        break;
                                    }
                                    limitr = limitr + 1;
                                }

                                //Fill Dg
                                dg_changelog.Rows.Add(Order, Line, Date, Time, User, Field, Old, New, itemno, customerno, itemdesc);
                                //Next Line
                                num = num + 1;
                            }

                            nextlink = "";

                            try
                            {
                                nextlink = filter.Split(new string[] { "odata.nextLink\":\"" }, StringSplitOptions.None)[1].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString();
                            }
                            catch { nextlink = ""; }


                            // A link after the third page means the hour holds more entries than
                            // three pages. Only a message is shown, and the remaining entries are
                            // left out of the report.
                            if (nextlink != "")
                            {
                                MessageBox.Show("Contact Software Engineer. Max Lines Per Hour Reached");
                            }

                        }

                    }


                    // Moves the window forward one hour, with c staying h+1.
                    h = h + 1;
                    c = c + 1;
                }
                //Fill DG

                DataTable dtdescorderfiltered = new DataTable();
                // A string table with the same eleven columns as dg_changelog, so grid rows can be
                // copied by column index and then sorted with a DataView.
                dtdescorderfiltered.Columns.Add("Order", typeof(string));
                dtdescorderfiltered.Columns.Add("Line", typeof(string));
                dtdescorderfiltered.Columns.Add("Date", typeof(string));
                dtdescorderfiltered.Columns.Add("Time", typeof(string));
                dtdescorderfiltered.Columns.Add("User", typeof(string));
                dtdescorderfiltered.Columns.Add("Field", typeof(string));
                dtdescorderfiltered.Columns.Add("Old", typeof(string));
                dtdescorderfiltered.Columns.Add("New", typeof(string));
                dtdescorderfiltered.Columns.Add("ItemNo", typeof(string));
                dtdescorderfiltered.Columns.Add("Customer", typeof(string));
                dtdescorderfiltered.Columns.Add("Description", typeof(string));
                // Copies every grid row. A row with any null cell value throws on ToString and is
                // skipped entirely, because a row is added to the table only after all its cells
                // are copied.
                foreach (DataGridViewRow dr in dg_changelog.Rows)
                {
                    try
                    {
                        DataRow dRow = dtdescorderfiltered.NewRow();

                        foreach (DataGridViewCell cell in dr.Cells)
                        {
                            // cell.ColumnIndex is also the table column index. A grid cell with an
                            // index above 10 would throw here, and its row would be skipped.
                            dRow[cell.ColumnIndex] = cell.Value.ToString();
                        }
                        dtdescorderfiltered.Rows.Add(dRow);
                    }
                    catch { }
                }

                //sort the columns
                DataView dv = dtdescorderfiltered.DefaultView;
                // Sorts as strings by order, then field, then time. All entries of one order end
                // up next to each other, which the grouping loop below relies on.
                dv.Sort = "Order,Field,Time";
                // ToTable builds a new table in the sorted order, so the bound grid shows the rows
                // sorted and is read back sorted.
                DataTable sortedDT = dv.ToTable();
                // The HTML below is read from this bound grid, not from dg_changelog, so it
                // follows the sorted order.
                dg_changelogfiltered.DataSource = sortedDT;

                //BUILD HTML//
                string lastorderno = "";
                // lastorderno is the order whose group header was written last to the summary. It
                // starts empty, so a row with a non-empty order starts a new group.
                string html = "";
                // Detail table with a header row of eleven columns, matching the cell indexes 0 to
                // 10 used below.
                html = "<table width='100%' style='border:Solid 2px Red;'>";
                html += "<tr>";
                html += "<td><font Color=Blue>Sales Order</font></td>";
                html += "<td><font Color=Blue>LineNo</font></td>";
                html += "<td><font Color=Blue>Date</font></td>";
                html += "<td><font Color=Blue>Time</font></td>";
                html += "<td><font Color=Blue>User</font></td>";
                html += "<td><font Color=Blue>Field</font></td>";
                html += "<td><font Color=Blue>Old</font></td>";
                html += "<td><font Color=Blue>New</font></td>";
                html += "<td><font Color=Blue>Item No</font></td>";
                html += "<td><font Color=Blue>Customer</font></td>";
                html += "<td><font Color=Blue>Description</font></td>";
                html += "</tr>";
                // Summary section headed by the change type and the order type. Both are
                // HTML-encoded before they are written, like every cell value below.
                string htmlsingle2 = "<br /><font size=\"3\"><b>" +  WebUtility.HtmlEncode(co_ChangeLogChangeType.Text) + " " + WebUtility.HtmlEncode(co_ChangeLogOrderType.Text) +  " Changes</b></font><br />";
                int numvvt;
                int limitvvt;
                // The last grid row is skipped again, as in the lookups above.
                numvvt = dg_changelogfiltered.RowCount - 1;
                limitvvt = 0;
                while (limitvvt < numvvt)
                {
                    // Grouping works because the rows are sorted by order. For example, rows for
                    // orders SO1, SO1, SO2 give a header for SO1, two detail lines, a header for
                    // SO2 and one detail line.
                    if (dg_changelogfiltered.Rows[limitvvt].Cells[0].Value.ToString() == lastorderno)
                    {
                        // Detail line: time (3), field (5), old value (6), new value in bold (7),
                        // user (4) and item description in italics (10).
                        htmlsingle2 += "&nbsp;&nbsp;" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[3].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[5].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;Old Value:&nbsp;&nbsp;&nbsp;&nbsp;" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[6].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;New Value:&nbsp;&nbsp;&nbsp;&nbsp;<b>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[7].Value.ToString()) + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[4].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;<i>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[10].Value.ToString()) + " </i><br />\n";
                    }
                    else
                    {
                        // New group header: order number (0), date (2) and customer in bold (9),
                        // followed by the first detail line of the group.
                        htmlsingle2 += "<br /><b>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[0].Value.ToString()) + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[2].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;<b>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[9].Value.ToString()) + "</b><br />\n";
                        htmlsingle2 += "&nbsp;&nbsp;" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[3].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[5].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;Old Value:&nbsp;&nbsp;&nbsp;&nbsp;" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[6].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;New Value:&nbsp;&nbsp;&nbsp;&nbsp;<b>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[7].Value.ToString()) + "</b>&nbsp;&nbsp;&nbsp;&nbsp;" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[4].Value.ToString()) + "&nbsp;&nbsp;&nbsp;&nbsp;<i>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[10].Value.ToString()) + " </i><br />\n";
                        // Remembers this order, so its following rows add only detail lines.
                        lastorderno = dg_changelogfiltered.Rows[limitvvt].Cells[0].Value.ToString();
                    }
                    // Unit price values are shown as currency. For example, "1234.5" becomes
                    // "$1,234.50". With this format a value of zero prints as "$.00", and an empty
                    // value, as on a newly inserted line, stays empty.
                    if (dg_changelogfiltered.Rows[limitvvt].Cells[5].Value.ToString() == "Unit Price")
                    {
                        // Every row is also written to the detail table, in the eleven-column
                        // order of the header.
                        html = html + "<tr>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[0].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[1].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[2].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[3].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[4].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Green>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[5].Value.ToString()) + "</td>";
                        // Convert.ToDecimal parses with the current culture. An old or new unit
                        // price that is not numeric throws here and stops the report before the
                        // page is shown.
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[6].Value.ToString() == "" ? "" : Convert.ToDecimal(dg_changelogfiltered.Rows[limitvvt].Cells[6].Value).ToString("$#,###.00")) + "</td>";
                        html = html + "<td><font Color=Green><b>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[7].Value.ToString() == "" ? "" : Convert.ToDecimal(dg_changelogfiltered.Rows[limitvvt].Cells[7].Value).ToString("$#,###.00")) + "</b></font></td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[8].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[9].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[10].Value.ToString()) + "</td>";
                        html = html + "</tr>";
                    }
                    else
                    {
                        // All other fields are written as plain encoded text with no number
                        // formatting.
                        html = html + "<tr>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[0].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[1].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[2].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[3].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[4].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Green>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[5].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[6].Value.ToString()) + "</td>";
                        html = html + "<td><font Color=Green><b>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[7].Value.ToString()) + "</b></font></td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[8].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[9].Value.ToString()) + "</td>";
                        html = html + "<td font Color=Red>" + WebUtility.HtmlEncode(dg_changelogfiltered.Rows[limitvvt].Cells[10].Value.ToString()) + "</td>";
                        html = html + "</tr>";
                    }
                    limitvvt = limitvvt + 1;
                }
                // Closes the detail table before it is placed into the page.
                html += "</table>";
                // Assembles the page: a heading with the chosen day as abbreviated weekday, full
                // month name, two-digit day and four-digit year, then the grouped summary, then
                // the detail table, then a grey bar of link buttons, and finally the text of
                // stphrase2 before the body closes.
                string html2 = "<HTML>\n<HEAD>\n<TITLE>Sample GIF</TITLE>\n</HEAD>\n<BODY><P>\n<h1><Font Color=Red>Change Log for "+ dtp_ChangeLog.Value.ToString("ddd. MMMM dd, yyyy") + "</Font></h1></P>\n" + htmlsingle2 + html + "<div style=\"background-color:grey;color:white;padding:20px\"><tr><td><a href= 'https://portal.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://portal.example/sites/erp/training' ><button><font size=\"4\">SOP & Training Document</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://apps.powerapps.com/play/YOUR_APP_ID?tenantId=YOUR_TENANT_ID&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td></tr>"+stphrase2+"</BODY>\n</HTML>";
                // Renders the page in the embedded browser control.
                webBrowserChangelog.DocumentText = html2;

                // The same HTML source also goes into ri_Changelog as plain text.
                ri_Changelog.Text = html2;
                
            }


        }
    }
}
