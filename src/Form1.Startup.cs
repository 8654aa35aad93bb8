/*
 * Prepares the main window when it loads. It picks the booking date from the clock, sets
 * date-picker limits and fonts, and makes sure the local working folder exists. Three spreadsheet
 * workbooks (credentials, items, units of measure) are then synced between the server folder
 * `serverob` and the local folder `desktob`. The local copy is always the one read through the ACE
 * OLE DB provider. Decrypted credential values fill text controls that later code reads. Grid
 * layouts are set only when credentials load. Each step is appended to `ri_AdminStartupLog`, and
 * the admin and dataset tabs are removed at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Mail;
using System.IO;
using System.Security.Cryptography;
using RestSharp;
using OleDb = System.Data.OleDb;

namespace Daily_Email
{
    public partial class Form1 : Form, IDailyEmail_Updatable
    {
        /// <summary>
        /// Runs once as the form's Load handler, before the user sees the window. Most file and
        /// decryption failures are only logged. A failing `Fill`, a bad Base64 cell or too few
        /// credential rows is not caught here and will surface from the Load event.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            
            #region INPLACE DEFAULTS

            // Working-area size excludes the taskbar; both values are only written to the startup
            // log.
            int wid = Screen.PrimaryScreen.WorkingArea.Width;
            int hig = Screen.PrimaryScreen.WorkingArea.Height;


            // From 20:00 on, today's bookings count as the booking date; earlier in the day it
            // falls back to yesterday. For example, at 21:15 `bookeddate` is today, while at 09:00
            // it is the previous day. The "HH" format gives a 24-hour value from 00 to 23.
            if (Convert.ToInt32(DateTime.Now.ToString("HH")) >= 20)
            {
                bookeddate = DateTime.Now.ToString("yyyy-MM-dd");
            }
            else
            {
                bookeddate = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
            }


            // Bold marks the default choice in each radio group (CAN for sales, the full report
            // for loads), and the others are set to regular explicitly.
            ra_SalesCAN.Font = new Font(ra_SalesCAN.Font, FontStyle.Bold);

            ra_SalesUSA.Font = new Font(ra_SalesUSA.Font, FontStyle.Regular);
            ra_SalesFarms.Font = new Font(ra_SalesFarms.Font, FontStyle.Regular);
            ra_SalesRedirect.Font = new Font(ra_SalesRedirect.Font, FontStyle.Regular);
            ra_SalesCorrections.Font = new Font(ra_SalesCorrections.Font, FontStyle.Regular);
            ra_SalesCancellations.Font = new Font(ra_SalesCancellations.Font, FontStyle.Regular);

            ra_LoadsReport.Font = new Font(ra_LoadsReport.Font, FontStyle.Bold);
            ra_LoadsTodaySummary.Font = new Font(ra_LoadsTodaySummary.Font, FontStyle.Regular);
            ra_LoadsTodayDetails.Font = new Font(ra_LoadsTodayDetails.Font, FontStyle.Regular);
            ra_LoadsTomSummary.Font = new Font(ra_LoadsTomSummary.Font, FontStyle.Regular);
            ra_LoadsTomDetails.Font = new Font(ra_LoadsTomDetails.Font, FontStyle.Regular);

            // Loads can be picked from yesterday up to three days ahead, and the labels preview
            // tomorrow's month and day.
            dtp_Loads.MaxDate = DateTime.Now.AddDays(3);
            dtp_Loads.MinDate = DateTime.Now.AddDays(-1);
            dtp_Loads.Value = DateTime.Now;
            la_LoadMonth.Text = DateTime.Now.AddDays(1).ToString("MMMM");
            la_LoadDate.Text = DateTime.Now.AddDays(1).ToString("dd, yyyy");
            // `bookeddate` is a "yyyy-MM-dd" string, so this parses back to midnight of that day.
            dtp_Sales.Value = Convert.ToDateTime(bookeddate);
            dtp_Sales.MaxDate = DateTime.Now;
            dtp_Sales.MinDate = DateTime.Now.AddDays(-1);
            dtp_ChangeLog.Value = DateTime.Now;
            // The change log can look back one week.
            dtp_ChangeLog.MaxDate = DateTime.Now;
            dtp_ChangeLog.MinDate = DateTime.Now.AddDays(-7);


            #endregion

            ri_AdminStartupLog.Text += DateTime.Now + ":\tLoading Application...\n";

            ri_AdminStartupLog.Text += DateTime.Now + ":\tPrimary Monitor working width:" + wid + "\n";
            ri_AdminStartupLog.Text += DateTime.Now + ":\tPrimary Monitor working height:" + hig + "\n";

            // Stays 0 when at least one credentials workbook exists, server or local; 1 skips the
            // entire credential, item, UOM and layout block below.
            int ERR_TEMPCREATE = 0;
            // Only an IOException is caught here; any other exception from creating the folder
            // leaves the Load handler.
            try
            {
                ri_AdminStartupLog.Text += DateTime.Now + ":\tChecking if temp folder exists....\n";
            if (!System.IO.Directory.Exists(desktob))
            {
                System.IO.Directory.CreateDirectory(desktob);
                ri_AdminStartupLog.Text += DateTime.Now + ":\tCreated " + desktob + "\n";
            }else{
                ri_AdminStartupLog.Text += DateTime.Now + ":\tFolder Exists " + desktob + "\n";
            }

            }
            catch (System.IO.IOException iox)

            {
                ri_AdminStartupLog.Text += DateTime.Now + ":\tError creating temporary folder " + desktob + "\n" + iox.Message + "\n";
            }
            
            ri_AdminStartupLog.Text += DateTime.Now + ":\tChecking for Creditials...\n";

            // Fallback order: if the server copy is missing but a local copy exists, the flag
            // stays 0 and startup continues with the local file without trying to sync.
            if (!System.IO.File.Exists(serverob + @"QC-One_Creditials_DB.xlsx"))
            {
                ri_AdminStartupLog.Text += DateTime.Now + ":\tError finding the onprem creditials. " + serverob + @"QC-One_Creditials_DB.xlsx" + "\n";

                if (!System.IO.File.Exists(desktob + @"QC-One_Creditials_DB.xlsx"))
                {
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tError finding the temporary creditials. " + desktob + @"QC-One_Creditials_DB.xlsx" + "\n";

                    ERR_TEMPCREATE = 1;
                }
            }
            else
            {
                ri_AdminStartupLog.Text += DateTime.Now + ":\tLocating the most updated creditials to backup.\n";
                try
                {
                    // The newer of the two copies overwrites the older one, so both ends hold the
                    // same file afterwards; equal write times copy nothing. If the local file does
                    // not exist yet, `GetLastWriteTime` returns a year-1601 sentinel, so the
                    // server copy counts as newer and is copied down.
                    if (File.GetLastWriteTime(serverob + @"QC-One_Creditials_DB.xlsx") > File.GetLastWriteTime(desktob + @"QC-One_Creditials_DB.xlsx"))
                    {
                        File.Copy(serverob + @"QC-One_Creditials_DB.xlsx", desktob + @"QC-One_Creditials_DB.xlsx", true);
                    } else
                    {
                        if (File.GetLastWriteTime(serverob + @"QC-One_Creditials_DB.xlsx") < File.GetLastWriteTime(desktob + @"QC-One_Creditials_DB.xlsx"))
                        {
                            File.Copy(desktob + @"QC-One_Creditials_DB.xlsx", serverob + @"QC-One_Creditials_DB.xlsx", true);
                        }
                    }
                    

                }
                catch (Exception ex)
                {
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tError backing up file.\n";
                }
            }


            // Two columns receive the decrypted pair for each credential row. Despite its name,
            // this grid holds the plain values.
            dgv_CreditialEncrypt.ColumnCount = 2;

            // Temporarily two columns, so the raw encrypted cells can be listed beside each other;
            // widened to the sales layout further down.
            dg_SalesData.ColumnCount = 2;
            dg_SalesData.Columns[0].HeaderText = "para";
            dg_SalesData.Columns[1].HeaderText = "value";


            if (ERR_TEMPCREATE == 0)
            {
                ri_AdminStartupLog.Text += DateTime.Now + ":\tCreditials are available.\n";

                String TableName = "Creditials";
                String PathName = desktob + @"QC-One_Creditials_DB.xlsx";
                // Always reads the local copy, which is the sync target above. The sheet is
                // addressed as "[Creditials$]", the Excel worksheet named Creditials.
                OleDb.OleDbConnection Conn = new OleDb.OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + PathName + ";Extended Properties=Excel 12.0;");
                OleDb.OleDbDataAdapter da = new OleDb.OleDbDataAdapter("Select * From [" + TableName + "$]", Conn);
                DataTable dt = new DataTable();
                // `Fill` opens and closes the connection itself when it is closed, so no explicit
                // `Open` is needed.
                da.Fill(dt);
                dgv_Creditials.DataSource = dt;
                Conn.Close();

                ri_AdminStartupLog.Text += DateTime.Now + ":\tLoaded creditials.\n";

                string ProtectedPassword = "";
                string ProtectedUser = "";

                // The loop stops one short of `RowCount`. When the grid allows adding rows, as
                // `DataGridView` does by default, that last row is the blank new-row entry. Each
                // row's cell 0 and cell 1 are Base64 ciphertexts.
                for (int QC_A = (dgv_Creditials.RowCount) - 1, QC_B = 0; QC_B < QC_A; QC_B++)
                {
                    byte[] keyToDecrypt1 = Convert.FromBase64String(dgv_Creditials.Rows[QC_B].Cells[0].Value.ToString());
                    byte[] keyToDecrypt2 = Convert.FromBase64String(dgv_Creditials.Rows[QC_B].Cells[1].Value.ToString());
                    using (MD5CryptoServiceProvider md5Hash = new MD5CryptoServiceProvider())
                    {
                        // The key is the MD5 digest of the UTF-8 bytes of the `hash` field. That
                        // gives 16 bytes, which TripleDES uses as a two-part key. The same key
                        // decrypts every cell, so changing `hash` makes all stored ciphertexts
                        // unreadable.
                        byte[] vKeyArray = md5Hash.ComputeHash(UTF8Encoding.UTF8.GetBytes(hash));
                        using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider()
                        {
                            Key = vKeyArray,
                            Mode = CipherMode.ECB,
                            Padding = PaddingMode.PKCS7
                        })
                        {
                            // ECB mode takes no IV, so one decryptor can run `TransformFinalBlock`
                            // for both cells in turn. PKCS7 padding is removed from each result
                            // before UTF-8 decoding.
                            ICryptoTransform transform = des.CreateDecryptor();
                            byte[] result1 = transform.TransformFinalBlock(keyToDecrypt1, 0, keyToDecrypt1.Length);
                            byte[] result2 = transform.TransformFinalBlock(keyToDecrypt2, 0, keyToDecrypt2.Length);
                            ProtectedPassword = UTF8Encoding.UTF8.GetString(result1);
                            ProtectedUser = UTF8Encoding.UTF8.GetString(result2);
                        }
                    }
                    // The still-encrypted Base64 strings go to the two-column sales grid, while
                    // the decrypted pair goes to `dgv_CreditialEncrypt`.
                    dg_SalesData.Rows.Add(
                dgv_Creditials.Rows[QC_B].Cells[0].Value.ToString(),
                dgv_Creditials.Rows[QC_B].Cells[1].Value.ToString()
                );
                    dgv_CreditialEncrypt.Rows.Add(ProtectedPassword, ProtectedUser);
                }


                #region DECODE

                // Decrypted rows are picked by fixed position from column 1: row 0, row 1 and rows
                // 3 to 9, with row 2 not used here. The workbook must therefore yield at least ten
                // readable rows, or indexing throws. Reordering sheet rows silently changes which
                // value lands in which control.
                MAIN_NAVAUTHO.Text = dgv_CreditialEncrypt.Rows[0].Cells[1].Value.ToString();
                MAIN_UOM.Text = dgv_CreditialEncrypt.Rows[1].Cells[1].Value.ToString();
                MAIN_SALEHEADER.Text = dgv_CreditialEncrypt.Rows[3].Cells[1].Value.ToString();
                MAIN_SALESLINE.Text = dgv_CreditialEncrypt.Rows[4].Cells[1].Value.ToString();
                MAIN_PRODUCTIONHEADER.Text = dgv_CreditialEncrypt.Rows[5].Cells[1].Value.ToString();
                MAIN_PRODUCTIONLINES.Text = dgv_CreditialEncrypt.Rows[6].Cells[1].Value.ToString();
                MAIN_PURCHASEHEADER.Text = dgv_CreditialEncrypt.Rows[7].Cells[1].Value.ToString();
                MAIN_PURCHASELINE.Text = dgv_CreditialEncrypt.Rows[8].Cells[1].Value.ToString();
                MAIN_ITEMS.Text = dgv_CreditialEncrypt.Rows[9].Cells[1].Value.ToString();




                // The same values are copied into a second set of controls, so code using either
                // name set sees identical settings.
                _NAVAUTHORIZE.Text = dgv_CreditialEncrypt.Rows[0].Cells[1].Value.ToString();
                _UOM.Text = dgv_CreditialEncrypt.Rows[1].Cells[1].Value.ToString();
                _SALESH.Text = dgv_CreditialEncrypt.Rows[3].Cells[1].Value.ToString();
                _SALESL.Text = dgv_CreditialEncrypt.Rows[4].Cells[1].Value.ToString();
                _PRODH.Text = dgv_CreditialEncrypt.Rows[5].Cells[1].Value.ToString();
                _PRODL.Text = dgv_CreditialEncrypt.Rows[6].Cells[1].Value.ToString();
                _PURCH.Text = dgv_CreditialEncrypt.Rows[7].Cells[1].Value.ToString();
                _PURCL.Text = dgv_CreditialEncrypt.Rows[8].Cells[1].Value.ToString();
                _ITEMS.Text = dgv_CreditialEncrypt.Rows[9].Cells[1].Value.ToString();

                // Row 0's value is deliberately absent from this log; only the entries from row 1
                // onward are written out.
                ri_AdminStartupLog.Text += DateTime.Now + ":\tNAV Units of Measure\t" + MAIN_UOM.Text + "\n"
                    + DateTime.Now + ":\tNAV Sales Header\t" + MAIN_SALEHEADER.Text + "\n"
                    + DateTime.Now + ":\tNAV Sales Line\t\t" + MAIN_SALESLINE.Text + "\n"
                    + DateTime.Now + ":\tNAV Prod. Header\t" + MAIN_PRODUCTIONHEADER.Text + "\n"
                    + DateTime.Now + ":\tNAV Prod. Lines\t" + MAIN_PRODUCTIONLINES.Text + "\n"
                    + DateTime.Now + ":\tNAV Purchase Header\t" + MAIN_PURCHASEHEADER.Text + "\n"
                    + DateTime.Now + ":\tNAV Purchase Lines\t" + MAIN_PURCHASELINE.Text + "\n"
                    + DateTime.Now + ":\tNAV Item Card\t\t" + MAIN_ITEMS.Text + "\n";


                #endregion

                #region ADMIN - Items DB

                ri_AdminStartupLog.Text += DateTime.Now + ":\tChecking if Item Database exists.\n";

                // Set to 1 only when neither the server nor the local items workbook exists. In
                // that case an empty 12-column grid is laid out by hand instead of being loaded.
                int ItemsFindFailure = 0;

                
                if (!System.IO.File.Exists(serverob + @"QC-One_Items_DB.xlsx"))
                {
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tError finding the onprem item database. " + serverob + @"QC-One_Items_DB.xlsx" + "\n";

                    if (!System.IO.File.Exists(desktob + @"QC-One_Items_DB.xlsx"))
                    {
                        ri_AdminStartupLog.Text += DateTime.Now + ":\tError finding the temporary item database.. " + desktob + @"QC-One_Items_DB.xlsx" + "\n";
                        // Hand-built columns mirror the workbook layout so the grid can still be
                        // viewed or filled without a file; only the first four widths are fixed.
                        dgv_DataSetITEMS.ColumnCount = 12;
                        dgv_DataSetITEMS.Columns[0].HeaderText = "Item No";
                        dgv_DataSetITEMS.Columns[1].HeaderText = "Description";
                        dgv_DataSetITEMS.Columns[2].HeaderText = "Net Weight";
                        dgv_DataSetITEMS.Columns[3].HeaderText = "Gross Weight";
                        dgv_DataSetITEMS.Columns[4].HeaderText = "Country of Origin";
                        dgv_DataSetITEMS.Columns[5].HeaderText = "Brand Code";
                        dgv_DataSetITEMS.Columns[6].HeaderText = "Product Name";
                        dgv_DataSetITEMS.Columns[7].HeaderText = "Variety Name";
                        dgv_DataSetITEMS.Columns[8].HeaderText = "Color";
                        dgv_DataSetITEMS.Columns[9].HeaderText = "Pack Size";
                        dgv_DataSetITEMS.Columns[10].HeaderText = "Organic";
                        dgv_DataSetITEMS.Columns[11].HeaderText = "ITEM CATEGORY";
                        dgv_DataSetITEMS.Columns[0].Width = 80;
                        dgv_DataSetITEMS.Columns[1].Width = 280;
                        dgv_DataSetITEMS.Columns[2].Width = 100;
                        dgv_DataSetITEMS.Columns[3].Width = 100;

                        ItemsFindFailure = 1;
                    }
                }
                else
                {
                    try
                    {
                        ri_AdminStartupLog.Text += DateTime.Now + ":\tLocating the most updated item database to backup.\n";

                        DateTime filedate = File.GetLastWriteTime(serverob + @"QC-One_Items_DB.xlsx");

                        // Unlike the credentials sync, equal write times here still copy the
                        // server file over the local one.
                        if (filedate >= File.GetLastWriteTime(desktob + @"QC-One_Items_DB.xlsx"))
                        {
                            File.Copy(serverob + @"QC-One_Items_DB.xlsx", desktob + @"QC-One_Items_DB.xlsx", true);
                        }
                        else
                        {
                            if (File.GetLastWriteTime(serverob + @"QC-One_Items_DB.xlsx") < File.GetLastWriteTime(desktob + @"QC-One_Items_DB.xlsx"))
                            {
                                File.Copy(desktob + @"QC-One_Items_DB.xlsx", serverob + @"QC-One_Items_DB.xlsx", true);
                            }
                        }

                        // Shows the server file's write date as yyyyMMdd in a blocking dialog, so
                        // startup pauses until it is dismissed.
                        MessageBox.Show(File.GetLastWriteTime(serverob + @"QC-One_Items_DB.xlsx").ToString("yyyyMMdd"));
                    }
                    catch (Exception ex)
                    {
                        ri_AdminStartupLog.Text += DateTime.Now + ":\tError backing up file.\n";
                    }
                }

                if (ItemsFindFailure == 0)
                {
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tItem db is available.\n";

                    // Reuses the credential section's variables with a new sheet name and path;
                    // the earlier connection was already closed.
                    TableName = "Items";
                    PathName = desktob + @"QC-One_Items_DB.xlsx";
                    Conn = new OleDb.OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + PathName + ";Extended Properties=Excel 12.0;");
                    da = new OleDb.OleDbDataAdapter("Select * From [" + TableName + "$]", Conn);
                    dt = new DataTable();
                    da.Fill(dt);
                    dgv_DataSetITEMS.DataSource = dt;
                    Conn.Close();

                    ri_AdminStartupLog.Text += DateTime.Now + ":\tItem db is Loaded.\n";

                }

                #endregion

                #region ADMIN - UOM

                // Set to 1 only when both UOM workbooks are missing. That disables the sales
                // e-mail box and turns the UOM grid into an editable two-column table.
                int UOMFindFailure = 0;

                ri_AdminStartupLog.Text += DateTime.Now + ":\tChecking if UOM exists.\n";

                if (!System.IO.File.Exists(serverob + @"QC-One_UOM_DB.xlsx"))
                {
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tError finding the onprem UOM database. " + serverob + @"QC-One_UOM_DB.xlsx" + "\n";

                    if (!System.IO.File.Exists(desktob + @"QC-One_UOM_DB.xlsx"))
                    {
                        ri_AdminStartupLog.Text += DateTime.Now + ":\tError finding the temporary UOM database.. " + desktob + @"QC-One_UOM_DB.xlsx" + "\n";

                        // Sales e-mail entry is cleared and locked, since nothing can be built
                        // without unit-of-measure data.
                        te_SalesEmail.Clear();
                        te_SalesEmail.Enabled = false;
                        UOMFindFailure = 1;
                        dgv_DataSetUOM.AllowUserToAddRows = true;
                        dgv_DataSetUOM.ColumnCount = 2;
                        dgv_DataSetUOM.Columns[0].HeaderText = "No";
                        dgv_DataSetUOM.Columns[1].HeaderText = "Cases Per";
                        dgv_DataSetUOM.ReadOnly = false;

                    }
                }
                else
                {
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tLocating the most updated UOM database to backup.\n";
                    try
                    {
                        // Compares whole calendar days as yyyyMMdd integers rather than full
                        // timestamps. If both copies were written on the same day, even hours
                        // apart, the numbers are equal and no copy is made. A later day on either
                        // side overwrites the other copy.
                        if (Convert.ToInt32(File.GetLastWriteTime(serverob + @"QC-One_UOM_DB.xlsx").ToString("yyyyMMdd")) > Convert.ToInt32(File.GetLastWriteTime(desktob + @"QC-One_UOM_DB.xlsx").ToString("yyyyMMdd")))
                        {
                            File.Copy(serverob + @"QC-One_UOM_DB.xlsx", desktob + @"QC-One_UOM_DB.xlsx", true);
                        }
                        else
                        {
                            if (Convert.ToInt32(File.GetLastWriteTime(serverob + @"QC-One_UOM_DB.xlsx").ToString("yyyyMMdd")) < Convert.ToInt32(File.GetLastWriteTime(desktob + @"QC-One_UOM_DB.xlsx").ToString("yyyyMMdd")))
                            {
                                File.Copy(desktob + @"QC-One_UOM_DB.xlsx", serverob + @"QC-One_UOM_DB.xlsx", true);
                            }
                        }
                        

                    }
                    catch (Exception ex)
                    {
                        ri_AdminStartupLog.Text += DateTime.Now + ":\tError backing up file.\n";
                    }

                }
                

                if (UOMFindFailure == 0)
                {
                    ri_AdminStartupLog.Text += DateTime.Now + ":\tUOM db is available.\n";

                    TableName = "UOM";
                    PathName = desktob + @"QC-One_UOM_DB.xlsx";
                    Conn = new OleDb.OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + PathName + ";Extended Properties=Excel 12.0;");
                    da = new OleDb.OleDbDataAdapter("Select * From [" + TableName + "$]", Conn);
                    dt = new DataTable();
                    da.Fill(dt);
                    dgv_DataSetUOM.DataSource = dt;
                    Conn.Close();

                    ri_AdminStartupLog.Text += DateTime.Now + ":\tUOM db is Loadedd.\n";
                }

                #endregion

                #region TAB INTERFACE SETTINGS

                // Two report layouts are offered, with REPORTS selected at start; these are set
                // only when credentials load.
                co_SalesReportLayout.Items.Add("REPORTS");
                co_SalesReportLayout.Items.Add("DATASET");
                co_SalesReportLayout.Text = "REPORTS";

                #endregion

                #region TAB LAYOUT

                // Detail grids get 24 columns, but only indexes 0 to 22 are named below, so the
                // last keeps its default header.
                dg_changelog.ColumnCount = 11;
                dg_TodayDetails.ColumnCount = 24;
                dg_TomorrowDetails.ColumnCount = 24;

                // Widening from two to fifteen columns replaces the temporary para/value layout
                // with the sales order layout.
                dg_SalesData.ColumnCount = 15;
                dg_SalesData.Columns[0].HeaderText = "Sales Order";
                dg_SalesData.Columns[1].HeaderText = "Customer";
                dg_SalesData.Columns[2].HeaderText = "City";
                dg_SalesData.Columns[3].HeaderText = "Appoint. Date";
                dg_SalesData.Columns[4].HeaderText = "Appoint. Time";
                dg_SalesData.Columns[5].HeaderText = "Completely Shipped";

                dg_SalesData.Columns[6].HeaderText = "Item No";
                dg_SalesData.Columns[7].HeaderText = "Quantity";
                dg_SalesData.Columns[8].HeaderText = "Outstanding Qty";
                dg_SalesData.Columns[9].HeaderText = "Location Code";
                dg_SalesData.Columns[10].HeaderText = "Description";
                dg_SalesData.Columns[11].HeaderText = "Campaign";
                dg_SalesData.Columns[12].HeaderText = "Total Outstanding Order Qty";
                dg_SalesData.Columns[13].HeaderText = "Total Order Qty";
                dg_SalesData.Columns[14].HeaderText = "Outstanding % of Full Order";



                //Today & Tomorrow Summary Grid Configuration
                dg_TodaySummary.ColumnCount = 14;
                dg_TodaySummary.Columns[0].HeaderText = "No";
                dg_TodaySummary.Columns[1].HeaderText = "Campaign";
                dg_TodaySummary.Columns[2].HeaderText = "Customer";
                dg_TodaySummary.Columns[3].HeaderText = "Ship to City";
                dg_TodaySummary.Columns[4].HeaderText = "Cases Shipped from CA";
                dg_TodaySummary.Columns[5].HeaderText = "Cases Shipped from US";
                dg_TodaySummary.Columns[6].HeaderText = "Quantity";
                dg_TodaySummary.Columns[7].HeaderText = "Line Gross Weight from CA";
                dg_TodaySummary.Columns[8].HeaderText = "Line Gross Weight from US";
                dg_TodaySummary.Columns[9].HeaderText = "Line Gross Weight from ALL";
                dg_TodaySummary.Columns[10].HeaderText = "Pallets from CA";
                dg_TodaySummary.Columns[11].HeaderText = "Pallets from US";
                dg_TodaySummary.Columns[12].HeaderText = "Pallets from ALL";
                dg_TodaySummary.Columns[13].HeaderText = "Load No";

                dg_TomorrowSummary.ColumnCount = 14;
                dg_TomorrowSummary.Columns[0].HeaderText = "No";
                dg_TomorrowSummary.Columns[1].HeaderText = "Campaign";
                dg_TomorrowSummary.Columns[2].HeaderText = "Customer";
                dg_TomorrowSummary.Columns[3].HeaderText = "Ship to City";
                dg_TomorrowSummary.Columns[4].HeaderText = "Cases Shipped from CA";
                dg_TomorrowSummary.Columns[5].HeaderText = "Cases Shipped from US";
                dg_TomorrowSummary.Columns[6].HeaderText = "Quantity";
                dg_TomorrowSummary.Columns[7].HeaderText = "Line Gross Weight from CA";
                dg_TomorrowSummary.Columns[8].HeaderText = "Line Gross Weight from US";
                dg_TomorrowSummary.Columns[9].HeaderText = "Line Gross Weight from ALL";
                dg_TomorrowSummary.Columns[10].HeaderText = "Pallets from CA";
                dg_TomorrowSummary.Columns[11].HeaderText = "Pallets from US";
                dg_TomorrowSummary.Columns[12].HeaderText = "Pallets from ALL";
                dg_TomorrowSummary.Columns[13].HeaderText = "Load No";

                //Details
                dg_TodayDetails.Columns[0].HeaderText = "No";
                dg_TodayDetails.Columns[1].HeaderText = "Campaign";
                dg_TodayDetails.Columns[2].HeaderText = "Customer";
                dg_TodayDetails.Columns[3].HeaderText = "Ship to City";
                dg_TodayDetails.Columns[4].HeaderText = "Location Code";
                dg_TodayDetails.Columns[5].HeaderText = "Appoint Date";
                dg_TodayDetails.Columns[6].HeaderText = "Agent";
                dg_TodayDetails.Columns[7].HeaderText = "Shipment Date";
                dg_TodayDetails.Columns[8].HeaderText = "Appoint Time";
                dg_TodayDetails.Columns[9].HeaderText = "Load No";
                dg_TodayDetails.Columns[10].HeaderText = "Item No";
                dg_TodayDetails.Columns[11].HeaderText = "Description";
                dg_TodayDetails.Columns[12].HeaderText = "Gross Weight";
                dg_TodayDetails.Columns[13].HeaderText = "Cases per Pallet";
                dg_TodayDetails.Columns[14].HeaderText = "Cases Shipped from CA";
                dg_TodayDetails.Columns[15].HeaderText = "Cases Shipped from US";
                dg_TodayDetails.Columns[16].HeaderText = "Quantity";
                dg_TodayDetails.Columns[17].HeaderText = "Line Gross Weight from CA";
                dg_TodayDetails.Columns[18].HeaderText = "Line Gross Weight from US";
                dg_TodayDetails.Columns[19].HeaderText = "Line Gross Weight from ALL";
                dg_TodayDetails.Columns[20].HeaderText = "Pallets from CA";
                dg_TodayDetails.Columns[21].HeaderText = "Pallets from US";
                dg_TodayDetails.Columns[22].HeaderText = "Pallets from ALL";

                dg_TomorrowDetails.Columns[0].HeaderText = "No";
                dg_TomorrowDetails.Columns[1].HeaderText = "Campaign";
                dg_TomorrowDetails.Columns[2].HeaderText = "Customer";
                dg_TomorrowDetails.Columns[3].HeaderText = "Ship to City";
                dg_TomorrowDetails.Columns[4].HeaderText = "Location Code";
                dg_TomorrowDetails.Columns[5].HeaderText = "Appoint Date";
                dg_TomorrowDetails.Columns[6].HeaderText = "Agent";
                dg_TomorrowDetails.Columns[7].HeaderText = "Shipment Date";
                dg_TomorrowDetails.Columns[8].HeaderText = "Appoint Time";
                dg_TomorrowDetails.Columns[9].HeaderText = "Load No";
                dg_TomorrowDetails.Columns[10].HeaderText = "Item No";
                dg_TomorrowDetails.Columns[11].HeaderText = "Description";
                dg_TomorrowDetails.Columns[12].HeaderText = "Gross Weight";
                dg_TomorrowDetails.Columns[13].HeaderText = "Cases per Pallet";
                dg_TomorrowDetails.Columns[14].HeaderText = "Cases Shipped from CA";
                dg_TomorrowDetails.Columns[15].HeaderText = "Cases Shipped from US";
                dg_TomorrowDetails.Columns[16].HeaderText = "Quantity";
                dg_TomorrowDetails.Columns[17].HeaderText = "Line Gross Weight from CA";
                dg_TomorrowDetails.Columns[18].HeaderText = "Line Gross Weight from US";
                dg_TomorrowDetails.Columns[19].HeaderText = "Line Gross Weight from ALL";
                dg_TomorrowDetails.Columns[20].HeaderText = "Pallets from CA";
                dg_TomorrowDetails.Columns[21].HeaderText = "Pallets from US";
                dg_TomorrowDetails.Columns[22].HeaderText = "Pallets from ALL";

                #endregion
            }

            #region CLEAN UP INTERFACE

            // Runs whether or not credentials loaded, so the admin and dataset tabs are never
            // shown at start. Their controls still exist and keep being filled by the code above.
            tab_Main.TabPages.Remove(tab_admin);
            tab_Main.TabPages.Remove(tab_datasets);
            #endregion
        }
        /// <summary>
        /// Fires on every change of the check state, checked or unchecked. Either way it hides the
        /// e-mail group and enables the sales e-mail button; `Checked` itself is never read.
        /// </summary>
        private void ch_TEST_CheckedChanged(object sender, EventArgs e)
        {
            gro_Email.Visible = false;
            bu_SalesEmail.Enabled = true;
        }
    }
}
