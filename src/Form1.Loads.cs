/*
 * Builds a two-day shipping loads report from ERP order data when bu_LoadsCalcu is clicked. It
 * pulls the sales orders whose appointment date is the day picked in dtp_Loads, then those for the
 * next day, and for each order it pulls that order's item lines. Each line is matched against the
 * item and UOM grids for case weight and cases per pallet, put in the CAN or US columns by its
 * location, and written to a details grid. Lines roll up into an order row, orders into a load
 * total whenever the load number changes, and loads into the todayAll and tomAll form fields. Both
 * passes also build an HTML table, and at the end the totals, a bar chart image and both tables
 * are joined into one page shown in webBrowserLoads and copied as text into ri_Loads.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using RestSharp;


namespace Daily_Email
{  
    public partial class Form1 : Form, IDailyEmail_Updatable
    {
        /// <summary>
        /// Runs both passes in one call on the UI thread: the today pass fills dg_TodayDetails,
        /// dg_TodaySummary and html, and the tomorrow pass repeats the same steps with tom-prefixed
        /// or t-suffixed variables into the tomorrow grids and htmlt. The page is built only after
        /// both passes finish. A change to the parsing or the math in one pass has to be made in
        /// the other as well, or the two tables stop agreeing.
        /// </summary>
        private void bu_LoadsCalcu_Click(object sender, EventArgs e)
        {
            // Disabled for the whole run so a second click cannot start an overlapping pull. It is
            // re-enabled only on the last line or when the order download fails, so an exception
            // part way through leaves it disabled.
            bu_LoadsCalcu.Enabled = false;
            // The four result grids start empty so that rows from an earlier click do not mix with
            // this run.
            dg_TodayDetails.Rows.Clear();
            dg_TodaySummary.Rows.Clear();
            dg_TomorrowDetails.Rows.Clear();
            dg_TomorrowSummary.Rows.Clear();
            la_Percent2.Visible = true;
            // The todayAll fields are form-level sums that the load-total step adds into below.
            // They must be zeroed here, or a second click would add this run's loads on top of the
            // last run's.
            todayAllcanpallets = 0;
            todayAlluspallets = 0;
            todayAllpallets = 0;

            todayAllcanLBS = 0;
            todayAllusLBS = 0;
            todayAllLBS = 0;

            todayAllcancases = 0;
            todayAlluscases = 0;
            todayAllcases = 0;

            //production row clear
            dg_TodayDetails.Rows.Clear();
            dg_TodaySummary.Rows.Clear();
            dg_TomorrowDetails.Rows.Clear();
            dg_TomorrowSummary.Rows.Clear();
            // ri_Loads receives the finished page markup only at the very end, so after a failed
            // pull it stays blank.
            ri_Loads.Clear();     

            // bookeddate is stored on the form as the picked day in yyyy-MM-dd form. Parsing it
            // back into dt drops the picker's time of day, so dt is midnight, and AddDays(1) later
            // lands on midnight of the next day.
            this.bookeddate = dtp_Loads.Value.ToString("yyyy-MM-dd");

            DateTime dt = DateTime.Parse(this.bookeddate);
            string appointment = dt.ToString("yyyy-MM-dd");

            // Per-order sums: totday holds all cases, cscan/csus hold cases by side, gcan/gus/gtot
            // hold gross and pcan/pus/ptot hold pallets. The matching *tot strings hold the same
            // values formatted. The t-prefixed decimals further down sum whole loads. All of them
            // start at 0 here and are reset after each order or load.
            Decimal totday = 0;
            Decimal gcan = 0;
            Decimal gus = 0;
            Decimal gtot = 0;
            Decimal pcan = 0;
            Decimal pus = 0;
            Decimal ptot = 0;
            Decimal cscan = 0;
            Decimal csus = 0;
            string gcantot = "";
            string gustot = "";
            string gtottot = "";
            string pcantot = "";
            string pustot = "";
            string ptottot = "";
            Decimal tcscan = 0;
            Decimal tcsus = 0;
            Decimal tcstot = 0;
            Decimal tgcan = 0;
            Decimal tgus = 0;
            Decimal tgtot = 0;
            Decimal tpcan = 0;
            Decimal tpus = 0;
            Decimal tptot = 0;
            string cscantot = "";
            string csustot = "";
            string cstottot = "";
            string html = "";
            // Per-line display strings for the CA, US and ALL columns of a detail row. Each is
            // overwritten for every line before it is used.
            string PCAN2 = "0";
            string PUS2 = "0";
            string PTOT2 = "0";
            string GCAN2 = "0";
            string GUS2 = "0";
            string GTOT2 = "0";
            string QCAN = "0";
            string QUS = "0";

            // Header row of the today table. CA columns are red and US columns blue, and the order
            // rows below use the same color for each column.
            html = "<table width='100%' style='border:Solid 2px Red;'>";
            html = html + "<tr>";
            html = html + "<td><font Color=Black><b><u>Sales Order</u></b></font></td>";
            html = html + "<td><font Color=Black><b><u>Customer</u></b></font></td>";
            html = html + "<td><font Color=Black><b><u>City</u></b></font></td>";
            html = html + "<td><font Color=Black><b><u>Agent</u></b></font></td>";
            html = html + "<td><font Color=Black><b><u>Load No</u></b></font></td>";
            html = html + "<td><font Color=Red><b><u>Cases CA</u></b></font></td>";
            html = html + "<td><font Color=Blue><b><u>Cases US</u></b></font></td>";
            html = html + "<td><font Color=Black><b><u>Cases ALL</u></b></font></td>";
            html = html + "<td><font Color=Red><b><u>Gross CA</u></b></font></td>";
            html = html + "<td><font Color=Blue><b><u>Gross US</u></b></font></td>";
            html = html + "<td><font Color=Black><b><u>Gross ALL</u></b></font></td>";
            html = html + "<td><font Color=Red><b><u>Pallets CA</u></b></font></td>";
            html = html + "<td><font Color=Blue><b><u>Pallets US</u></b></font></td>";
            html = html + "<td><font Color=Black><b><u>Pallets ALL</u></b></font></td>";
            html = html + "<td><font Color=Black><b><u>Load No</u></b></font></td>";
            html = html + "</tr>";


            PCAN2 = "0";
            PUS2 = "0";
            PTOT2 = "0";
            GCAN2 = "0";
            GUS2 = "0";
            GTOT2 = "0";
            QCAN = "0";
            QUS = "0";

            //soheader
            string sonbr = "";
            dg_TodayDetails.Rows.Clear();
            // Asks the OData salesorder feed for orders whose IBNAT_Appoint_Date equals midnight
            // of the picked day, selecting only the header fields parsed below. Ordering by
            // IBNAT_Load_No and then No keeps the orders of one load next to each other, which the
            // load-total step depends on. Spaces and quotes are written already encoded as %20 and
            // %27.
            var clientso = new RestClient(Properties.Settings.Default.erpAddress + "/ErpInstance/OData/Company('SAMPLE%20COMPANY')/salesorder?$select=No,External_Document_No,IBNAT_Customer_Appointment_No,IBNAT_Customer_Appointment_Date,IBNAT_Customer_Appointment_Time,Campaign_No,Sell_to_Customer_Name,Ship_to_City,IBNAT_Appoint_Date,Shipping_Agent_Code95469,Shipment_Date78900,IBNAT_Appoint_Time,IBNAT_Load_No&$filter=IBNAT_Appoint_Date%20eq%20DateTime%27" + appointment + "T00:00:00.0000000%27&$orderby=IBNAT_Load_No,No");
            clientso.Timeout = -1;
            var requestso = new RestRequest(Method.GET);
            // The header value is the text of MAIN_NAVAUTHO appended as it stands after "Basic ",
            // so that control has to hold the credentials already in the encoded form that Basic
            // expects.
            requestso.AddHeader("Authorization", "Basic " + this.MAIN_NAVAUTHO.Text);
            // Execute is synchronous and runs on the UI thread, so the form waits for the answer.
            // This is why the progress label is repainted by hand with Refresh.
            var responseso = clientso.Execute(requestso);
            // A failed header pull stops the run before any totals are built: the label is hidden,
            // the button is re-enabled and the status and error text are shown. The grids and
            // todayAll fields are already cleared at this point, so the form is left empty rather
            // than showing the previous run.
            if (!responseso.IsSuccessful) { la_Percent2.Visible = false; bu_LoadsCalcu.Enabled = true; MessageBox.Show("Download failed: " + responseso.StatusDescription + responseso.ErrorMessage); return; }
            string strso = responseso.Content;
            var campaigno = "";
            var custo = "";
            var cityo = "";
            var orddateo= "";
            var shipdateo = "";
            var codeo = "";
            var apptimeo = "";
            var invnbro = "";
            // Progress denominator, equal to the number of "No":" keys in the response plus 1.
            // Example: 4 orders give ct2 = 5, so the label reads 20.0% at ii = 1 and 80.0% at ii =
            // 4. The delimiter includes the leading quote, so keys such as "Campaign_No" are not
            // counted.
            var ct2 = strso.Replace("\"No\":\"", "~").Count(x => x == '~') + 1;
            // ii is the 1-based order index into every split below. The loop does not end through
            // its condition; it ends through the break in the catch once ii passes the last order.
            for (int ii = 1; ii != 0; ii++)
            {
                campaigno = "";
                custo = "";
                cityo = "";
                orddateo = "";
                shipdateo ="" ;
                codeo = "";
                apptimeo = "";
                invnbro = "";
                //label percent
                string sec = System.DateTime.Now.ToString("ss").Substring(1, 1);
                if (sec == "0" || sec == "2" || sec == "4" || sec == "6" || sec == "8")
                {
                    // Format 0.0% multiplies by 100 and keeps one decimal. Example: ii = 3 and ct2
                    // = 8 give 0.375, shown as "37.5%".
                    la_Percent2.Text = "Pulling ... " + ((Convert.ToDecimal(ii)) / Convert.ToDecimal(ct2)).ToString("0.0%");
                    la_Percent2.Refresh();
                }
                //soheader

                try
                {
                    // Splitting the whole response on the "No":" key puts the text before the
                    // first order at index 0, so piece ii starts with order ii's number, which is
                    // then cut at the next "," pair. Once ii is past the last order, the index
                    // throws and the catch ends the order loop.
                    sonbr = (strso.Split(new string[] { "\"No\":\"" }, StringSplitOptions.None))[ii].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString();
                }
                catch { break; }
                // The other header fields are read the same way, by key and index. Each has its
                // own empty catch, so a field that is missing keeps the empty string set at the
                // top of the loop. Piece ii belongs to order ii only while every order carries the
                // field as a quoted string value.
                try { campaigno = (strso.Split(new string[] { "\"Campaign_No\":\"" }, StringSplitOptions.None))[ii].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                try { custo = (strso.Split(new string[] { "\"Sell_to_Customer_Name\":\"" }, StringSplitOptions.None))[ii].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                // City and appointment time are cut at the first quote instead of at "," so the
                // value still ends in the right place when the field is followed by a brace
                // instead of a comma.
                try { cityo = (strso.Split(new string[] { "\"Ship_to_City\":\"" }, StringSplitOptions.None))[ii].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                try { orddateo = (strso.Split(new string[] { "\"IBNAT_Appoint_Date\":\"" }, StringSplitOptions.None))[ii].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                try { shipdateo = (strso.Split(new string[] { "\"Shipment_Date78900\":\"" }, StringSplitOptions.None))[ii].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                try { codeo = (strso.Split(new string[] { "\"Shipping_Agent_Code95469\":\"" }, StringSplitOptions.None))[ii].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                try { apptimeo = (strso.Split(new string[] { "\"IBNAT_Appoint_Time\":\"" }, StringSplitOptions.None))[ii].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                try { invnbro = (strso.Split(new string[] { "\"IBNAT_Load_No\":\"" }, StringSplitOptions.None))[ii].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                // Load number of the following order. It stays empty for the last order, because
                // index ii+1 then throws and is caught. It is compared with invnbro below to
                // decide whether this order closes its load.
                string invnbroNEXT = "";
                try { invnbroNEXT = (strso.Split(new string[] { "\"IBNAT_Load_No\":\"" }, StringSplitOptions.None))[ii+1].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                catch { }

                // Fetches this order's lines from IBBI_Sales_Line: only lines with this document
                // number whose Type is Item and whose No starts with A, ordered by Location_Code
                // and then No. One such request is made per order, so each pass makes one header
                // request plus one request per order.
                var client = new RestClient(Properties.Settings.Default.erpAddress + "/ErpInstance/OData/Company('SAMPLE%20COMPANY')/IBBI_Sales_Line?$select=Document_No,Type,No,Quantity,Location_Code&$filter=Document_No%20eq%20%27" + sonbr + "%27%20and%20Type%20eq%20%27Item%27%20and%20startswith(No,'A')&$orderby=Location_Code,No");
                client.Timeout = -1;
                var request = new RestRequest(Method.GET);
                request.AddHeader("Authorization", "Basic " + this.MAIN_NAVAUTHO.Text);
                // Only the response body is kept, and the lines are parsed from it with the same
                // key-and-index split as the headers.
                string strlines = client.Execute(request).Content;

                // div, pkg and qty are declared outside the line loop and are not reset per line.
                // A line whose Location_Code or Quantity does not parse therefore keeps the
                // previous line's value.
                var div = "";
                var pkg = "";
                var qty = "";
                // i is the 1-based line index. The loop ends through the breaks, either when no
                // piece i exists or when the item number is empty.
                for (int i = 1; i != 0; i++)
                {
                    try
                    {
                        // The "No":" delimiter does not match "Document_No" because it needs a
                        // quote directly before No. Piece i therefore starts with line i's item
                        // number.
                        pkg = (strlines.Split(new string[] { "\"No\":\"" }, StringSplitOptions.None))[i].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString();
                    }
                    catch { break; }

                    //item
                    if (pkg == "") { break; }
                    try
                    {
                        div = (strlines.Split(new string[] { "\"Location_Code\":\"" }, StringSplitOptions.None))[i].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString();
                    }
                    catch { }
                    try
                    {
                        // Quantity is cut at the first quote. Convert.ToDecimal reads it later
                        // using the current culture's number format.
                        qty = (strlines.Split(new string[] { "\"Quantity\":\"" }, StringSplitOptions.None))[i].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString();
                    }
                    catch { }

                    // Item table lookup by exact, trimmed item number. Column 1 is shown as DESC1,
                    // and column 3 (CASEWEIGHT) is the weight per case used for gross. When no row
                    // matches, both stay empty and gross for the line becomes 0.
                    var itcnt = dgv_DataSetITEMS.RowCount - 1;
                    int it = 0;
                    string DESC1 = "";
                    string CASEWEIGHT = "";
                    // The scan stops at RowCount - 1, so the grid's last row is never compared. If
                    // an item appears twice, the first match wins.
                    for (it = 0; it < itcnt; it++)
                    {
                        // Only the grid value is trimmed; pkg is compared exactly as it was
                        // parsed.
                        if (dgv_DataSetITEMS.Rows[it].Cells[0].Value.ToString().Trim() == pkg)
                        {
                            DESC1 = dgv_DataSetITEMS.Rows[it].Cells[1].Value.ToString();
                            CASEWEIGHT = dgv_DataSetITEMS.Rows[it].Cells[3].Value.ToString();
                            break;
                        }
                    }

                    //uom
                    var uomcnt = dgv_DataSetUOM.RowCount - 1;
                    int uom = 0;
                    string CASESPERPALLET = "";
                    // Same scan over the UOM grid, again leaving out the last row and taking the
                    // first match. Column 1 of the matching row is read as cases per pallet.
                    for (uom = 0; uom < uomcnt; uom++)
                    {
                        // Unlike the item lookup, this cell is not trimmed, so a value with
                        // trailing spaces does not match pkg, and the line falls back to 90 cases
                        // per pallet.
                        if (dgv_DataSetUOM.Rows[uom].Cells[0].Value.ToString() == pkg)
                        {
                            CASESPERPALLET = dgv_DataSetUOM.Rows[uom].Cells[1].Value.ToString();
                            break;
                        }
                    }
                    try
                    {
                        // When no UOM row matches, the pallet math uses 90 cases per pallet.
                        // Example: 180 cases with no UOM row give 180 / 90 = 2 pallets, and the
                        // detail row shows 90 in the cases-per-pallet column.
                        if (CASESPERPALLET == "")
                        {CASESPERPALLET = "90" ;}
                    }

                    catch
                    {
                        CASESPERPALLET = "90";
                    }
                    Decimal CASEUS = 0;
                    Decimal CASECAN = 0;
                    // CASEQTY is converted outside any try, so the quantity must parse as a
                    // number. Gross and pallets below fall back to 0 instead of throwing.
                    Decimal CASEQTY = Convert.ToDecimal(qty);
                    Decimal GROSSUS = 0;
                    Decimal GROSSCAN = 0;
                    Decimal GROSSQTY = 0;

                    // Gross = quantity x weight per case. Example: 40 cases x 25.5 = 1,020. An
                    // empty or non-numeric CASEWEIGHT leaves gross at 0.
                    try { GROSSQTY = Convert.ToDecimal(qty) * Convert.ToDecimal(CASEWEIGHT); } catch {}
                    Decimal PALLCAN = 0;
                    Decimal PALLUS = 0;
                    Decimal PTOTP = 0;
                    // Pallets = quantity / cases per pallet. Example: 45 / 90 = 0.5 pallet. A zero
                    // or non-numeric CASESPERPALLET is caught and leaves 0.
                    try { PTOTP = Convert.ToDecimal(qty) / Convert.ToDecimal(CASESPERPALLET); } catch {  }
                   
                    // Location decides the side. A Location_Code containing DC2 or DELTA puts the
                    // line's cases, gross and pallets in the US columns; any other code, including
                    // an empty one, puts them in the CAN columns. Contains is case-sensitive, so
                    // "delta" counts as CAN. Either way, the ALL values get the full amount.
                    if (div.Contains("DC2") || div.Contains("DELTA"))
                    {
                        CASEUS = CASEQTY;
                        GROSSUS = GROSSQTY;
                        PALLUS = PTOTP;
                    }
                    else
                    {
                        CASECAN = CASEQTY;
                        GROSSCAN = GROSSQTY;
                        PALLCAN = PTOTP;
                    }

                    // Running sums for the current order. They are formatted after every line, so
                    // after the last line the order strings hold the order's totals.
                    totday += CASEQTY;
                    cscan += CASECAN;
                    csus += CASEUS;
                    gcan += GROSSCAN;
                    gus += GROSSUS;
                    gtot += GROSSQTY;
                    pcan += PALLCAN;
                    pus += PALLUS;
                    ptot += PTOTP;
                   
                    PCAN2 = "0";
                    PUS2 ="0";
                    PTOT2 = "0";
                    GCAN2 = "0";
                    GUS2 = "0";
                    GTOT2 = "0";
                    QCAN = "0";
                    QUS = "0";


                    // CASESPERPALLET and CASEWEIGHT are rounded to one decimal only for display,
                    // after they have already been used in the math above.
                    CASESPERPALLET = Math.Round(Convert.ToDecimal(CASESPERPALLET), 1).ToString();
                    try { CASEWEIGHT = Math.Round(Convert.ToDecimal(CASEWEIGHT), 1).ToString(); } catch { }

                    // Format #,##0.# adds group separators and keeps at most one decimal: 1234.56
                    // becomes "1,234.6" and 2.0 becomes "2". An order with no lines never reaches
                    // this point, so its strings stay empty for the summary row.
                    pcantot = pcan.ToString("#,##0.#");
                    pustot = pus.ToString("#,##0.#");
                    ptottot = ptot.ToString("#,##0.#"); 
                    gcantot = gcan.ToString("#,##0.#"); 
                    gustot = gus.ToString("#,##0.#");
                    gtottot = gtot.ToString("#,##0.#");

                    cscantot = cscan.ToString("#,##0.#");
                    csustot = csus.ToString("#,##0.#"); 
                    cstottot = totday.ToString("#,##0.#");

                    // Per-line values for the detail row. The side that does not own the line
                    // shows "0".
                    QUS = CASEUS.ToString("#,##0.#");
                    GUS2 = GROSSUS.ToString("#,##0.#");
                    PUS2 = PALLUS.ToString("#,##0.#");
                    QCAN = CASECAN.ToString("#,##0.#");
                    GCAN2 = GROSSCAN.ToString("#,##0.#");
                    PCAN2 = PALLCAN.ToString("#,##0.#"); 
                    GTOT2 = GROSSQTY.ToString("#,##0.#");
                    PTOT2 = PTOTP.ToString("#,##0.#"); 
                    // Dates are cut to their first 10 characters and the appointment time to 5,
                    // e.g. "12:30:00" becomes "12:30". A shorter value makes Substring throw, and
                    // it is kept as it is. After the first line the values are already short, so
                    // later lines leave them unchanged.
                    try
                    { shipdateo = shipdateo.Substring(0, 10); }
                    catch { }
                    try
                    { orddateo = orddateo.Substring(0, 10); }
                    catch { }
                    try
                    { apptimeo = apptimeo.Substring(0, 5); }
                    catch { }

                    // The values are positional: 23 cells per line, whose order must match the
                    // column order of dg_TodayDetails.
                    dg_TodayDetails.Rows.Add(sonbr, campaigno, custo, cityo, div, orddateo, codeo, shipdateo, apptimeo, invnbro, pkg, DESC1, CASEWEIGHT, CASESPERPALLET, QCAN, QUS, qty, GCAN2, GUS2, GTOT2, PCAN2, PUS2, PTOT2);

                }
                // One table row per order, written after the order's lines, whether or not it had
                // any. It uses the order strings as left by the last line.
                html = html + "<tr>";
                html = html + "<td>" + sonbr + "</td>";
                html = html + "<td>" + custo + "</td>";
                html = html + "<td>" + cityo + "</td>";
                html = html + "<td>" + codeo + "</td>";
                html = html + "<td>" + invnbro + "</td>";
                html = html + "<td><font Color=Red>" + cscantot + "</font></td>";
                html = html + "<td><font Color=Blue>" + csustot + "</font></td>";
                html = html + "<td><font Color=Black><b>" + cstottot + "</b></font></td>";
                html = html + "<td><font Color=Red>" + gcantot + "</font></td>";
                html = html + "<td><font Color=Blue>" + gustot + "</font></td>";
                html = html + "<td><font Color=Black><b>" + gtottot + "</b></font></td>";
                html = html + "<td><font Color=Red>" + pcantot + "</font></td>";
                html = html + "<td><font Color=Blue>" + pustot + "</font></td>";
                html = html + "<td><font Color=Black><b>" + ptottot + "</b></font></td>";

                // Summary grid row per order, with the load number as the last cell. An order
                // without lines shows blank amounts here.
                dg_TodaySummary.Rows.Add(sonbr, campaigno, custo, cityo, cscantot, csustot, cstottot, gcantot, gustot, gtottot, pcantot, pustot, ptottot, invnbro);

                html = html + "</tr>";

                // Load totals are rebuilt from the rounded display strings, so they add values
                // already rounded to one decimal. Convert.ToDecimal accepts the group separators.
                // An empty string from an order with no lines throws, and the catch skips it.
                // tcscan/tcsus/tcstot collect cases, tgcan/tgus/tgtot gross, and tpcan/tpus/tptot
                // pallets.
                try { tcscan += Convert.ToDecimal(cscantot); }
                catch { }
                try { tcsus += Convert.ToDecimal(csustot); }
                catch { }
                try { tcstot += Convert.ToDecimal(cstottot); }
                catch { }
                try { tgcan += Convert.ToDecimal(gcantot); }
                catch { }
                try { tgus += Convert.ToDecimal(gustot); }
                catch { }
                try { tgtot += Convert.ToDecimal(gtottot); }
                catch { }
                try { tpcan += Convert.ToDecimal(pcantot); }
                catch { }
                try { tpus += Convert.ToDecimal(pustot); }
                catch { }
                try { tptot += Convert.ToDecimal(ptottot); }
                catch { }

                // Orders arrive sorted by load number, so a difference between this order and the
                // next marks the end of a load. Example: loads L1, L1, L2 write a total after the
                // second order and after the third. If the last order has an empty load number,
                // both values are empty, so no total row is written and that load's sums are not
                // added to the todayAll fields.
                if (invnbro != invnbroNEXT)
                {
                    html = html + "<tr>";
                    html = html + "<td><b><u>TOTAL</u></b></td>";
                    html = html + "<td></td>";
                    html = html + "<td></td>";
                    html = html + "<td>" + codeo + "</td>";
                    html = html + "<td><b><u>" + invnbro + "</b></u></td>";
                    // Today's load totals use the same #,##0.# format as the order rows and are
                    // printed in black in every column.
                    html = html + "<td><font Color=Black><b><u>" + tcscan.ToString("#,##0.#") + "</u></b></font></td>";
                    html = html + "<td><font Color=Black><b><u>" + tcsus.ToString("#,##0.#") + "</u></b></font></td>";
                    html = html + "<td><font Color=Black><b><u>" + tcstot.ToString("#,##0.#") + "</u></b></font></td>";
                    html = html + "<td><font Color=Black><b><u>" + tgcan.ToString("#,##0.#") + "</u></b></font></td>";
                    html = html + "<td><font Color=Black><b><u>" + tgus.ToString("#,##0.#") + "</u></b></font></td>";
                    html = html + "<td><font Color=Black><b><u>" + tgtot.ToString("#,##0.#") + "</u></b></font></td>";
                    html = html + "<td><font Color=Black><b><u>" + tpcan.ToString("#,##0.#") + "</u></b></font></td>";
                    html = html + "<td><font Color=Black><b><u>" + tpus.ToString("#,##0.#") + "</u></b></font></td>";
                    html = html + "<td><font Color=Black><b><u>" + tptot.ToString("#,##0.#") + "</u></b></font></td>";
                    html = html + "</tr>";
                    // Spacer row, with underscores only in the first and last cells, that
                    // separates one load from the next.
                    html = html + "<tr>";
                    html = html + "<td>_</td>";
                    html = html + "<td> </td>";
                    html = html + "<td> </td>";
                    html = html + "<td> </td>";
                    html = html + "<td> </td>";
                    html = html + "<td> </td>";
                    html = html + "<td> </td>";
                    html = html + "<td> </td>";
                    html = html + "<td> </td>";
                    html = html + "<td> </td>";
                    html = html + "<td> </td>";
                    html = html + "<td> </td>";
                    html = html + "<td> </td>";
                    html = html + "<td>_</td>";
                    html = html + "</tr>";

                    // The finished load is added into the form-level day totals. These feed the
                    // summary block and the chart at the end.
                    todayAllcancases = todayAllcancases + tcscan;
                    todayAlluscases = todayAlluscases + tcsus;
                    todayAllcases = todayAllcases + tcstot;

                    todayAllcanLBS = todayAllcanLBS + tgcan;
                    todayAllusLBS = todayAllusLBS + tgus;
                    todayAllLBS = todayAllLBS + tgtot;

                    todayAllcanpallets = todayAllcanpallets + tpcan;
                    todayAlluspallets = todayAlluspallets + tpus;
                    todayAllpallets = todayAllpallets + tptot;

                    // Load sums restart at 0 so that the next load's totals start fresh.
                    tcscan = 0;
                    tcsus = 0;
                    tcstot = 0;
                    tgcan = 0;
                    tgus = 0;
                    tgtot = 0;
                    tpcan = 0;
                    tpus = 0;
                    tptot = 0;
                }

                // Order sums and strings are cleared after each order. Clearing the strings is
                // what leaves them empty when the next order has no lines.
                totday = 0;
                gcan = 0;
                gus = 0;
                gtot = 0;
                pcan = 0;
                pus = 0;
                ptot = 0;
                cscan = 0;
                csus = 0;
                gcantot = "";
                gustot = "";
                gtottot = "";
                pcantot = "";
                pustot = "";
                ptottot = "";
                cscantot = "";
                csustot = "";
                cstottot = "";


            }
            html = html + "</table>";
            
            // Marks the end of the first of two passes. The tomorrow loop replaces this text with
            // percentages on its even seconds.
            la_Percent2.Text = "1 of 2";
            la_Percent2.Refresh();




            // Same reset as for the todayAll fields, applied to the tomAll fields before the
            // tomorrow pass adds into them.
            tomAllcanpallets = 0;
            tomAlluspallets = 0;
            tomAllpallets = 0;
                            
            tomAllcanLBS = 0;
            tomAllusLBS = 0;
            tomAllLBS = 0 ;

            tomAllcancases = 0;
            tomAlluscases = 0;
            tomAllcases = 0;

            //tomorow
            var tomdate = dt.AddDays(1);
            // Tomorrow is the picked day plus one, in the same yyyy-MM-dd form used in the filter
            // and in the chart labels.
            var tomappointment = tomdate.ToString("yyyy-MM-dd");

            // Tomorrow counterparts of the today locals: ttotday, tcscant and tcsust hold
            // per-order cases; tgcant, tgust and tgtott hold gross; tpcant, tpust and tptott hold
            // pallets. The tomt* decimals hold load sums, and the *tott strings hold the formatted
            // order values.
            Decimal ttotday = 0;
            Decimal tgcant = 0;
            Decimal tgust = 0;
            Decimal tgtott = 0;
            Decimal tpcant = 0;
            Decimal tpust = 0;
            Decimal tptott = 0;
            Decimal tcscant = 0;
            Decimal tcsust = 0;
            Decimal tomtcscan = 0;
            Decimal tomtcsus = 0;
            Decimal tomtcstot = 0;
            Decimal tomtgcan = 0;
            Decimal tomtgus = 0;
            Decimal tomtgtot = 0;
            Decimal tomtpcan = 0;
            Decimal tomtpus = 0;
            Decimal tomtptot = 0;
            string tgcantott = "";
            string tgustott = "";
            string tgtottott = "";
            string tpcantott = "";
            string tpustott = "";
            string tptottott = "";
            string tcscantott = "";
            string tcsustott = "";
            string tcstottott = "";
            string htmlt = "";
            string PCAN2t = "0";
            string PUS2t = "0";
            string PTOT2t = "0";
            string GCAN2t = "0";
            string GUS2t = "0";
            string GTOT2t = "0";

            string QCANt = "0";
            string QUSt = "0";

            htmlt = "<table width='100%' style='border:Solid 2px Red;'>";
            htmlt = htmlt + "<tr>";
            htmlt = htmlt + "<td><font Color=Black><b><u>Sales Order</u></b></font></td>";
            htmlt = htmlt + "<td><font Color=Black><b><u>Customer</u></b></font></td>";
            htmlt = htmlt + "<td><font Color=Black><b><u>City</u></b></font></td>";
            htmlt = htmlt + "<td><font Color=Black><b><u>Agent</u></b></font></td>";
            htmlt = htmlt + "<td><font Color=Black><b><u>Load No</u></b></font></td>";
            htmlt = htmlt + "<td><font Color=Red><b><u>Cases CA</u></b></font></td>";
            htmlt = htmlt + "<td><font Color=Blue><b><u>Cases US</u></b></font></td>";
            htmlt = htmlt + "<td><font Color=Black><b><u>Cases ALL</u></b></font></td>";
            htmlt = htmlt + "<td><font Color=Red><b><u>Gross CA</u></b></font></td>";
            htmlt = htmlt + "<td><font Color=Blue><b><u>Gross US</u></b></font></td>";
            htmlt = htmlt + "<td><font Color=Black><b><u>Gross ALL</u></b></font></td>";
            htmlt = htmlt + "<td><font Color=Red><b><u>Pallets CA</u></b></font></td>";
            htmlt = htmlt + "<td><font Color=Blue><b><u>Pallets US</u></b></font></td>";
            htmlt = htmlt + "<td><font Color=Black><b><u>Pallets ALL</u></b></font></td>";
            htmlt = htmlt + "<td><font Color=Black><b><u>Load No</u></b></font></td>";
            htmlt = htmlt + "</tr>";


            PCAN2t = "0";
            PUS2t = "0";
            PTOT2t = "0";
            GCAN2t = "0";
            GUS2t = "0";
            GTOT2t = "0";
            QCANt = "0";
            QUSt = "0";

            //tomsoheader
            string tomsonbr = "";
            // Same header query as the today pass, with the filter set to tomorrow's date and the
            // same load-then-order sort.
            var tomclientso = new RestClient(Properties.Settings.Default.erpAddress + "/ErpInstance/OData/Company('SAMPLE%20COMPANY')/salesorder?$select=No,External_Document_No,IBNAT_Customer_Appointment_No,IBNAT_Customer_Appointment_Date,IBNAT_Customer_Appointment_Time,Campaign_No,Sell_to_Customer_Name,Ship_to_City,IBNAT_Appoint_Date,Shipping_Agent_Code95469,Shipment_Date78900,IBNAT_Appoint_Time,IBNAT_Load_No&$filter=IBNAT_Appoint_Date%20eq%20DateTime%27" + tomappointment + "T00:00:00.0000000%27&$orderby=IBNAT_Load_No,No");
            tomclientso.Timeout = -1;
            var tomrequestso = new RestRequest(Method.GET);
            tomrequestso.AddHeader("Authorization", "Basic " + this.MAIN_NAVAUTHO.Text);
            // Only the body is read for tomorrow. If it is an empty string, the split has a single
            // piece, index 1 throws, and the loop ends with no rows.
            string tomstrso = tomclientso.Execute(tomrequestso).Content;
            var tomcampaigno = "";
            var tomcusto = "";
            var tomcityo = "";
            var tomorddateo = "";
            var tomshipdateo = "";
            var tomcodeo = "";
            var tomapptimeo = "";
            var tominvnbro = "";
            // Progress denominator for the tomorrow pass, counted the same way as ct2.
            var tomct2 = tomstrso.Replace("\"No\":\"", "~").Count(x => x == '~') + 1;

            // Same order loop as in the today pass, indexed by tomii and ended by the break in its
            // first catch.
            for (int tomii = 1; tomii != 0; tomii++)
            {
                tomcampaigno = "";
                tomcusto = "";
                tomcityo = "";
                tomorddateo = "";
                tomshipdateo = "";
                tomcodeo = "";
                tomapptimeo = "";
                tominvnbro = "";
                //tomlabel percent
                string tomsec = System.DateTime.Now.ToString("ss").Substring(1, 1);
                if (tomsec == "0" || tomsec == "2" || tomsec == "4" || tomsec == "6" || tomsec == "8")
                {
                    la_Percent2.Text = "Pulling ... " + ((Convert.ToDecimal(tomii)) / Convert.ToDecimal(tomct2)).ToString("0.0%");
                    la_Percent2.Refresh();
                }

                //tomsoheader
                try
                {
                    tomsonbr = (tomstrso.Split(new string[] { "\"No\":\"" }, StringSplitOptions.None))[tomii].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString();
                }
                catch { break; }
                try { tomcampaigno = (tomstrso.Split(new string[] { "\"Campaign_No\":\"" }, StringSplitOptions.None))[tomii].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                try { tomcusto = (tomstrso.Split(new string[] { "\"Sell_to_Customer_Name\":\"" }, StringSplitOptions.None))[tomii].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                try { tomcityo = (tomstrso.Split(new string[] { "\"Ship_to_City\":\"" }, StringSplitOptions.None))[tomii].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                try { tomorddateo = (tomstrso.Split(new string[] { "\"IBNAT_Appoint_Date\":\"" }, StringSplitOptions.None))[tomii].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                try { tomshipdateo = (tomstrso.Split(new string[] { "\"Shipment_Date78900\":\"" }, StringSplitOptions.None))[tomii].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                try { tomcodeo = (tomstrso.Split(new string[] { "\"Shipping_Agent_Code95469\":\"" }, StringSplitOptions.None))[tomii].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                try { tomapptimeo = (tomstrso.Split(new string[] { "\"IBNAT_Appoint_Time\":\"" }, StringSplitOptions.None))[tomii].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                try { tominvnbro = (tomstrso.Split(new string[] { "\"IBNAT_Load_No\":\"" }, StringSplitOptions.None))[tomii].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                catch { }
                string tominvnbroNEXT = "";
                // Load number of the next tomorrow order, empty for the last one. It closes a load
                // the same way invnbroNEXT does.
                try { tominvnbroNEXT = (tomstrso.Split(new string[] { "\"IBNAT_Load_No\":\"" }, StringSplitOptions.None))[tomii + 1].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString(); }
                catch { }

                // Same line query as in the today pass, for the tomorrow order number.
                var clientt = new RestClient(Properties.Settings.Default.erpAddress + "/ErpInstance/OData/Company('SAMPLE%20COMPANY')/IBBI_Sales_Line?$select=Document_No,Type,No,Quantity,Location_Code&$filter=Document_No%20eq%20%27" + tomsonbr + "%27%20and%20Type%20eq%20%27Item%27%20and%20startswith(No,'A')&$orderby=Location_Code,No");
                clientt.Timeout = -1;
                var request = new RestRequest(Method.GET);
                request.AddHeader("Authorization", "Basic " + this.MAIN_NAVAUTHO.Text);
                string strlines = clientt.Execute(request).Content;

                var div = "";
                var pkg = "";
                var qty = "";
                // Same per-line parsing, lookups and math as in the today pass, writing to the
                // tomorrow accumulators.
                for (int i = 1; i != 0; i++)
                {
                    try
                    {
                        pkg = (strlines.Split(new string[] { "\"No\":\"" }, StringSplitOptions.None))[i].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString();
                    }
                    catch { break; }

                    //item
                    if (pkg == "") { break; }
                    try
                    {
                        div = (strlines.Split(new string[] { "\"Location_Code\":\"" }, StringSplitOptions.None))[i].ToString().Split(new string[] { "\"," }, StringSplitOptions.None)[0].ToString();
                    }
                    catch { }
                    try
                    {
                        qty = (strlines.Split(new string[] { "\"Quantity\":\"" }, StringSplitOptions.None))[i].ToString().Split(new string[] { "\"" }, StringSplitOptions.None)[0].ToString();
                    }
                    catch { }

                    var itcnt = dgv_DataSetITEMS.RowCount - 1;
                    int it = 0;
                    string DESC1 = "";
                    string CASEWEIGHT = "";

                    for (it = 0; it < itcnt; it++)
                    {
                        if (dgv_DataSetITEMS.Rows[it].Cells[0].Value.ToString().Trim() == pkg)
                        {
                            DESC1 = dgv_DataSetITEMS.Rows[it].Cells[1].Value.ToString();
                            CASEWEIGHT = dgv_DataSetITEMS.Rows[it].Cells[3].Value.ToString();
                            break;
                        }
                    }
                    
                    //uom
                    var uomcnt = dgv_DataSetUOM.RowCount-1;
                    int uom = 0;
                    string CASESPERPALLET = "";
                    for (uom = 0; uom < uomcnt; uom++)
                    {
                        if (dgv_DataSetUOM.Rows[uom].Cells[0].Value.ToString() == pkg)
                        {
                            CASESPERPALLET = dgv_DataSetUOM.Rows[uom].Cells[1].Value.ToString();
                            break;
                        }
                    }
                    try
                    {
                        // Same 90 cases-per-pallet fallback as in the today pass when no UOM row
                        // matches.
                        if (CASESPERPALLET == "")
                        {CASESPERPALLET = "90"; }
                    }

                    catch
                    {
                        CASESPERPALLET = "90";
                    }


                    Decimal CASEUS = 0;
                    Decimal CASECAN = 0;
                    Decimal CASEQTY = Convert.ToDecimal(qty);
                    Decimal GROSSUS = 0;
                    Decimal GROSSCAN = 0;
                    Decimal GROSSQTY = 0;

                    try { GROSSQTY = Convert.ToDecimal(qty) * Convert.ToDecimal(CASEWEIGHT); } catch { }
                    Decimal PALLCAN = 0;
                    Decimal PALLUS = 0;
                    Decimal PTOTP = 0;
                    try { PTOTP = Convert.ToDecimal(qty) / Convert.ToDecimal(CASESPERPALLET); } catch { }


                    // Same rule as today: DC2 or DELTA in the location means US, and anything else
                    // means CAN.
                    if (div.Contains("DC2") || div.Contains("DELTA"))
                    {
                        CASEUS = CASEQTY;
                        GROSSUS = GROSSQTY;
                        PALLUS = PTOTP;
                    }
                    else
                    {
                        CASECAN = CASEQTY;
                        GROSSCAN = GROSSQTY;
                        PALLCAN = PTOTP;
                    }


                    // Running tomorrow order sums. They are reformatted after every line, so the
                    // strings hold order totals once the lines run out.
                    ttotday += CASEQTY;
                    tcscant += CASECAN;
                    tcsust += CASEUS;

                    tgcant += GROSSCAN;
                    tgust += GROSSUS;
                    tgtott += GROSSQTY;

                    tpcant += PALLCAN;
                    tpust += PALLUS;
                    tptott += PTOTP;

                    PCAN2t = "0";
                    PUS2t = "0";
                    PTOT2t = "0";
                    GCAN2t = "0";
                    GUS2t = "0";
                    GTOT2t = "0";
                    QCANt = "0";
                    QUSt = "0";


                    CASESPERPALLET = Math.Round(Convert.ToDecimal(CASESPERPALLET), 1).ToString();
                    try { CASEWEIGHT = Math.Round(Convert.ToDecimal(CASEWEIGHT), 1).ToString(); } catch { }

                    tpcantott = tpcant.ToString("#,##0.#");
                    tpustott = tpust.ToString("#,##0.#");
                    tptottott = tptott.ToString("#,##0.#");
                    tgcantott = tgcant.ToString("#,##0.#");
                    tgustott = tgust.ToString("#,##0.#");
                    tgtottott = tgtott.ToString("#,##0.#");

                    tcscantott = tcscant.ToString("#,##0.#");
                    tcsustott = tcsust.ToString("#,##0.#");
                    tcstottott = ttotday.ToString("#,##0.#");

                    QUSt = CASEUS.ToString("#,##0.#");
                    GUS2t = GROSSUS.ToString("#,##0.#");
                    PUS2t = PALLUS.ToString("#,##0.#");
                    QCANt = CASECAN.ToString("#,##0.#");
                    GCAN2t = GROSSCAN.ToString("#,##0.#");
                    PCAN2t = PALLCAN.ToString("#,##0.#");
                    GTOT2t = GROSSQTY.ToString("#,##0.#");
                    PTOT2t = PTOTP.ToString("#,##0.#");

                    try
                    { tomshipdateo = tomshipdateo.Substring(0, 10); }
                    catch { }
                    try
                    { tomorddateo = tomorddateo.Substring(0, 10); }
                    catch { }
                    try
                    { tomapptimeo = tomapptimeo.Substring(0, 5); }
                    catch { }

                    // Row for dg_TomorrowDetails, with the same 23 positional cells as the today
                    // details grid.
                    dg_TomorrowDetails.Rows.Add(tomsonbr, tomcampaigno, tomcusto, tomcityo, div, tomorddateo, tomcodeo, tomshipdateo, tomapptimeo, tominvnbro, pkg, DESC1, CASEWEIGHT, CASESPERPALLET, QCANt, QUSt, qty, GCAN2t, GUS2t, GTOT2t, PCAN2t, PUS2t, PTOT2t);
                }
                htmlt = htmlt + "<tr>";
                htmlt = htmlt + "<td>" + tomsonbr + "</td>";
                htmlt = htmlt + "<td>" + tomcusto + "</td>";
                htmlt = htmlt + "<td>" + tomcityo + "</td>";
                htmlt = htmlt + "<td>" + tomcodeo + "</td>";
                htmlt = htmlt + "<td>" + tominvnbro + "</td>";
                htmlt = htmlt + "<td><font Color=Red>" + tcscantott + "</font></td>";
                htmlt = htmlt + "<td><font Color=Blue>" + tcsustott + "</font></td>";
                htmlt = htmlt + "<td><font Color=Black><b>" + tcstottott + "</b></font></td>";
               
                htmlt = htmlt + "<td><font Color=Red>" + tgcantott + "</font></td>";
                htmlt = htmlt + "<td><font Color=Blue>" + tgustott + "</font></td>";
                htmlt = htmlt + "<td><font Color=Black><b>" + tgtottott + "</b></font></td>";

                htmlt = htmlt + "<td><font Color=Red>" + tpcantott + "</font></td>";
                htmlt = htmlt + "<td><font Color=Blue>" + tpustott + "</font></td>";
                htmlt = htmlt + "<td><font Color=Black><b>" + tptottott + "</b></font></td>";

                // Tomorrow summary row, again with the load number as the last cell.
                dg_TomorrowSummary.Rows.Add(tomsonbr, tomcampaigno, tomcusto, tomcityo, tcscantott, tcsustott, tcstottott, tgcantott, tgustott, tgtottott, tpcantott, tpustott, tptottott, tominvnbro);
                htmlt = htmlt + "</tr>";

                // The same mapping as today: tomtcs* collect cases, tomtg* collect gross, and
                // tomtp* collect pallets, all parsed back from the rounded strings.
                try { tomtcscan += Convert.ToDecimal(tcscantott); }
                catch { }
                try { tomtcsus += Convert.ToDecimal(tcsustott); }
                catch { }
                try { tomtcstot += Convert.ToDecimal(tcstottott); }
                catch { }

                try { tomtgcan += Convert.ToDecimal(tgcantott); }
                catch { }
                try { tomtgus += Convert.ToDecimal(tgustott); }
                catch { }
                try { tomtgtot += Convert.ToDecimal(tgtottott); }
                catch { }

                try { tomtpcan += Convert.ToDecimal(tpcantott); }
                catch { }
                try { tomtpus += Convert.ToDecimal(tpustott); }
                catch { }
                try { tomtptot += Convert.ToDecimal(tptottott); }
                catch { }

               

                // Same end-of-load test as in the today pass, comparing with the following order's
                // load number.
                if (tominvnbro != tominvnbroNEXT)
                {
                    htmlt = htmlt + "<tr>";
                    htmlt = htmlt + "<td><b><u>TOTAL</u></b></td>";
                    htmlt = htmlt + "<td></td>";
                    htmlt = htmlt + "<td></td>";
                    htmlt = htmlt + "<td>" + tomcodeo + "</td>";
                    htmlt = htmlt + "<td><b><u>" + tominvnbro + "</b></u></td>";
                    // Tomorrow's load totals are inserted with decimal's default ToString, not the
                    // #,##0.# format used for today. For example, 1234.5 shows as "1234.5", with
                    // no group separator.
                    htmlt = htmlt + "<td><font Color=Black><b><u>" + tomtcscan + "</u></b></font></td>";
                    htmlt = htmlt + "<td><font Color=Black><b><u>" + tomtcsus + "</u></b></font></td>";
                    htmlt = htmlt + "<td><font Color=Black><b><u>" + tomtcstot + "</u></b></font></td>";

                    htmlt = htmlt + "<td><font Color=Black><b><u>" + tomtgcan + "</u></b></font></td>";
                    htmlt = htmlt + "<td><font Color=Black><b><u>" + tomtgus + "</u></b></font></td>";
                    htmlt = htmlt + "<td><font Color=Black><b><u>" + tomtgtot + "</u></b></font></td>";

                    htmlt = htmlt + "<td><font Color=Black><b><u>" + tomtpcan + "</u></b></font></td>";
                    htmlt = htmlt + "<td><font Color=Black><b><u>" + tomtpus + "</u></b></font></td>";
                    htmlt = htmlt + "<td><font Color=Black><b><u>" + tomtptot + "</u></b></font></td>";

                    htmlt = htmlt + "</tr>";
                    htmlt = htmlt + "<tr>";
                    htmlt = htmlt + "<td>_</td>";
                    htmlt = htmlt + "<td> </td>";
                    htmlt = htmlt + "<td> </td>";
                    htmlt = htmlt + "<td> </td>";
                    htmlt = htmlt + "<td> </td>";
                    htmlt = htmlt + "<td> </td>";
                    htmlt = htmlt + "<td> </td>";
                    htmlt = htmlt + "<td> </td>";
                    htmlt = htmlt + "<td> </td>";
                    htmlt = htmlt + "<td> </td>";
                    htmlt = htmlt + "<td> </td>";
                    htmlt = htmlt + "<td> </td>";
                    htmlt = htmlt + "<td> </td>";
                    htmlt = htmlt + "<td>_</td>";
                    htmlt = htmlt + "</tr>";

                    // The finished tomorrow load is added into the tomAll form fields used by the
                    // tomorrow summary block and the chart.
                    tomAllcancases = tomAllcancases + tomtcscan;
                    tomAlluscases = tomAlluscases + tomtcsus;
                    tomAllcases = tomAllcases + tomtcstot;

                    tomAllcanLBS = tomAllcanLBS + tomtgcan;
                    tomAllusLBS = tomAllusLBS + tomtgus;
                    tomAllLBS = tomAllLBS + tomtgtot;

                    tomAllcanpallets = tomAllcanpallets + tomtpcan;
                    tomAlluspallets = tomAlluspallets + tomtpus;
                    tomAllpallets = tomAllpallets + tomtptot;

                    tomtcscan = 0;
                    tomtcsus = 0;
                    tomtcstot = 0;
                    tomtgcan = 0;
                    tomtgus = 0;
                    tomtgtot = 0;
                    tomtpcan = 0;
                    tomtpus = 0;
                    tomtptot = 0;
                    
                }


                // Tomorrow order sums and strings are cleared, so an order with no lines shows
                // blanks.
                ttotday = 0;
                tgcant = 0;
                tgust = 0;
                tgtott = 0;
                tpcant = 0;
                tpust = 0;
                tptott = 0;
                tcscant = 0;
                tcsust = 0;
                tgcantott = "";
                tgustott = "";
                tgtottott = "";
                tpcantott = "";
                tpustott = "";
                tptottott = "";
                tcscantott = "";
                tcsustott = "";
                tcstottott = "";
                
            }
            htmlt = htmlt + "</table>";
            // The progress text is final here, and it is set again after the page is built.
            la_Percent2.Text = "Complete";
            la_Percent2.Refresh();





            //WEB

            html = html + "</table>";

            // Section headings placed above each of the two tables in the page.
            string htmlHEADER = "<br /><font size=\"3\"><b>Todays Summary</b></font><br />";
            string htmlHEADERt = "<br /><font size=\"3\"><b>Tomorrows Load Summary</b></font><br />";
            string GROSSIZEC = "<br /><font size=\"4\"><b><u>Today's Loads</u></font></b></font>";
            // Today's summary block gives weight, pallets and cases, each split into CAN in red,
            // USA in blue and a total. The values come from the todayAll fields filled by the load
            // totals.
            GROSSIZEC = GROSSIZEC + "<br /><font size=\"3\"><b>Today's Weight from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>" + todayAllcanLBS.ToString("#,##0.#") + "</font></b></font>";
            GROSSIZEC = GROSSIZEC + "<br /><font size=\"3\"><b>Today's Weight from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>" + todayAllusLBS.ToString("#,##0.#") + "</font></b></font>";
            GROSSIZEC = GROSSIZEC + "<br /><font size=\"3\"><b>Today's Weight Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>" + todayAllLBS.ToString("#,##0.#") + "</u></b></font>";
            GROSSIZEC = GROSSIZEC + "<br /><br /><font size=\"3\"><b>Today's Pallets from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>" + todayAllcanpallets.ToString("#,##0.#") + "</font></b></font>";
            GROSSIZEC = GROSSIZEC + "<br /><font size=\"3\"><b>Today's Pallets from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>" + todayAlluspallets.ToString("#,##0.#") + "</font></b></font>";
            GROSSIZEC = GROSSIZEC + "<br /><font size=\"3\"><b>Today's Pallets Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>" + todayAllpallets.ToString("#,##0.#") + "</u></b></font>";
            GROSSIZEC = GROSSIZEC + "<br /><br /><font size=\"3\"><b>Today's Cases from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>" + todayAllcancases.ToString("#,##0.#") + "</font></b></font>";
            GROSSIZEC = GROSSIZEC + "<br /><font size=\"3\"><b>Today's Cases from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>" + todayAlluscases.ToString("#,##0.#") + "</font></b></font>";
            GROSSIZEC = GROSSIZEC + "<br /><font size=\"3\"><b>Today's Cases Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>" + todayAllcases.ToString("#,##0.#") + "</u></b></font><br />";

            // Tomorrow's summary block, laid out the same way from the tomAll fields.
            string GROSSIZE = "<br /><br /><font size=\"4\"><b><u>Tomorrow's Loads</u></font></b></font>";
            GROSSIZE = GROSSIZE + "<br /><font size=\"3\"><b>Tomorrow's Weight from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>" + tomAllcanLBS.ToString("#,##0.#") + "</font></b></font>";
            GROSSIZE = GROSSIZE + "<br /><font size=\"3\"><b>Tomorrow's Weight from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>" + tomAllusLBS.ToString("#,##0.#") + "</font></b></font>";
            GROSSIZE = GROSSIZE + "<br /><font size=\"3\"><b>Tomorrow's Weight Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>" + tomAllLBS.ToString("#,##0.#") + "</u></b></font>";
            GROSSIZE = GROSSIZE + "<br /><br /><font size=\"3\"><b>Tomorrow's Pallets from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>" + tomAllcanpallets.ToString("#,##0.#") + "</font></b></font>";
            GROSSIZE = GROSSIZE + "<br /><font size=\"3\"><b>Tomorrow's Pallets from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>" + tomAlluspallets.ToString("#,##0.#") + "</font></b></font>";
            GROSSIZE = GROSSIZE + "<br /><font size=\"3\"><b>Tomorrow's Pallets Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>" + tomAllpallets.ToString("#,##0.#") + "</u></b></font>";
            GROSSIZE = GROSSIZE + "<br /><br /><font size=\"3\"><b>Tomorrow's Cases from CAN:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Red>" + tomAllcancases.ToString("#,##0.#") + "</font></b></font>";
            GROSSIZE = GROSSIZE + "<br /><font size=\"3\"><b>Tomorrow's Cases from USA:&nbsp;&nbsp;&nbsp;&nbsp;<font Color=Blue>" + tomAlluscases.ToString("#,##0.#") + "</font></b></font>";
            GROSSIZE = GROSSIZE + "<br /><font size=\"3\"><b>Tomorrow's Cases Total:&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<u>" + tomAllcases.ToString("#,##0.#") + "</u></b></font><br />";

            // Bar chart URL with two series, CAN and then US, each holding a today value and a
            // tomorrow value. Cases are divided by 100000 and multiplied by 100, so 25,000 CAN
            // cases today become 25 while the axis is labelled 0 to 100000. The two dates become
            // the x-axis labels.
            string charturl = "http://chart.googleapis.com/chart?cht=bvg&chd=t:" + todayAllcancases / 100000 * 100 + "," + tomAllcancases / 100000 * 100 + "|" + todayAlluscases / 100000 * 100 + "," + tomAlluscases / 100000 * 100 + "&chs=340x200&chxt=x,y,x,y&chtt=Cases%20to%20Ship%20from%20Canada%20vs.%20United%20States&chdl=CAN|US&chco=FF0000,0404B4&chxr=1,0,100000&chxl=0:|" + appointment + "|" + tomappointment + "|3:|Units%20to%20Ship";
            // Wraps the chart URL in an img tag sized 340 by 200, the same size the chs parameter
            // asks for.
            string chartimage = "<img src=" + charturl + " alt=\"Simply Easy Learning\" width=\"340\" height=\"200\">";

            string loadspage = "";
            // Page order: heading with both dates, chart, today and tomorrow summary blocks,
            // today's table, tomorrow's table, and then a grey footer of link buttons.
            loadspage = "<HTML>" +
 "\n" + "<HEAD>" +
 "\n" + "<TITLE>Sample GIF</TITLE>" +
 "\n" + "</HEAD>" +
 "\n" + "<BODY><P>" +
 "\n" + "<h1><Font Color=Red>Logistics Loads for " + appointment + " & " + tomappointment + "</Font></h1></P>" + "\n" + chartimage + GROSSIZEC + GROSSIZE + htmlHEADER + html + htmlHEADERt + htmlt +
"<div style=\"background-color:grey;color:white;padding:20px\"><tr><td><a href= 'https://tenant.sharepoint.example/_layouts/15/sharepoint.aspx' ><button><font size=\"4\">Sharepoint</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://tenant.sharepoint.example/:f:/s/ERPsystem/SHARE_LINK_PLACEHOLDER' ><button><font size=\"4\">SOP & Training Document</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://apps.powerapps.com/play/APP_ID_PLACEHOLDER?tenantId=TENANT_ID_PLACEHOLDER&source=portal&screenColor=rgba(0%2C%20176%2C%20240%2C%201)' ><button><font size=\"4\">JulianDate</font></button></a></td><td><button><font size=\"4\">&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</font></button></td><td><a href= 'https://app.powerbi.com/home' ><button><font size=\"4\">PowerBI</font></button></a></td></tr></BODY>" + "\n" + "</HTML>";
            // The page is rendered in webBrowserLoads, and the same markup goes into ri_Loads as
            // text.
            webBrowserLoads.DocumentText = loadspage;
            ri_Loads.Text = loadspage;

            la_Percent2.Text = "Complete";
            la_Percent2.Refresh();


            // MessageBox.Show blocks until the user dismisses it, so the label is hidden and the
            // button re-enabled only after that.
            MessageBox.Show("Download complete");
            la_Percent2.Visible = false;
            bu_LoadsCalcu.Enabled = true;
        }
    }
}
