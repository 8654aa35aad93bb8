/*
 * Builds a four-sheet Excel workbook from clipboard data and mails it through Outlook when the
 * loads email button is clicked. For each of four datasets the handler calls a copy...ToClipboard
 * helper and pastes the clipboard into a new worksheet named from the dtp_Loads date or the day
 * after it. Worksheets.Add with no position arguments inserts the new sheet before the active one
 * and activates it. The sheets therefore end up in reverse order of creation, with today's summary
 * first. The workbook is saved under desktob, Excel is quit, and the saved file is attached to a
 * high-importance mail. That mail goes to the current Windows user when ch_TEST is checked, and to
 * a fixed dispatch list otherwise.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using Outlook = Microsoft.Office.Interop.Outlook;
using RestSharp;
using RestSharp.Authenticators;


namespace Daily_Email
{
    public partial class Form1 : Form, IDailyEmail_Updatable
    {       private void bu_LoadsEmail_Click(object sender, EventArgs e)
                        {
                        // The rich text box's plain Text is captured once and later assigned to
                        // HTMLBody, so whatever it contains is sent as the mail body without
                        // conversion.
                        string loadsbody = ri_Loads.Text;
        
                        // Turn off button to avoid multiple clicks
                        bu_LoadsEmail.Enabled = false;

                        // A new hidden Excel instance is started on every click; nothing in this
                        // handler re-enables the button afterwards.
                        Microsoft.Office.Interop.Excel.Workbook excelworkbook;
                        Microsoft.Office.Interop.Excel.Application excelapp = new Excel.Application();

                        excelapp.Visible = false;
                        // With alerts off, SaveAs replaces an existing file of the same name
                        // without prompting.
                        excelapp.DisplayAlerts = false;
                        Excel.Workbooks excelappworkbooks = excelapp.Workbooks;
                        // Passing Missing creates a workbook with Excel's default blank sheets;
                        // they stay in the saved file behind the four added sheets.
                        excelworkbook = excelapp.Workbooks.Add(System.Reflection.Missing.Value);
                
                        // Each copy helper must run immediately before its own paste, because the
                        // next helper overwrites the clipboard.
                        copyTomorrowDetailsToClipboard();
                        // The new sheet becomes active, so the Select and PasteSpecial below act
                        // on it.
                        Excel.Worksheet DetailWS = (Excel.Worksheet)excelworkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        Excel.Range CurrentCell = (Excel.Range)DetailWS.Cells[1, 1];
                        CurrentCell.Select();

                        // Sheet names must be unique and at most 31 characters: the 10-character
                        // date plus " Line Details" gives 23 characters. Using tomorrow's date
                        // keeps the name distinct from today's sheet.
                        DetailWS.Name = dtp_Loads.Value.AddDays(1).ToString("yyyy-MM-dd") + " Line Details";
                        // The seventh PasteSpecial argument is NoHTMLFormatting; passing true
                        // pastes the content without its HTML formatting.
                        DetailWS.PasteSpecial(CurrentCell, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, true);

                        // Applies Excel's built-in Classic 1 autoformat to row 1 of the pasted
                        // data.
                        DetailWS.Rows[1].AutoFormat(Excel.XlRangeAutoFormat.xlRangeAutoFormatClassic1);

                        // Detail sheets autofit columns 1 to 24 and summary sheets 1 to 13. Extra
                        // pasted columns keep the default width, so these counts must grow if the
                        // data gains columns.
                        DetailWS.Columns[1].AutoFit();
                        DetailWS.Columns[2].AutoFit();
                        DetailWS.Columns[3].AutoFit();
                        DetailWS.Columns[4].AutoFit();
                        DetailWS.Columns[5].AutoFit();
                        DetailWS.Columns[6].AutoFit();
                        DetailWS.Columns[7].AutoFit();
                        DetailWS.Columns[8].AutoFit();
                        DetailWS.Columns[9].AutoFit();
                        DetailWS.Columns[10].AutoFit();
                        DetailWS.Columns[11].AutoFit();
                        DetailWS.Columns[12].AutoFit();
                        DetailWS.Columns[13].AutoFit();
                        DetailWS.Columns[14].AutoFit();
                        DetailWS.Columns[15].AutoFit();
                        DetailWS.Columns[16].AutoFit();
                        DetailWS.Columns[17].AutoFit();
                        DetailWS.Columns[18].AutoFit();
                        DetailWS.Columns[19].AutoFit();
                        DetailWS.Columns[20].AutoFit();
                        DetailWS.Columns[21].AutoFit();
                        DetailWS.Columns[22].AutoFit();
                        DetailWS.Columns[23].AutoFit();
                        DetailWS.Columns[24].AutoFit();



                        // Same paste-and-format sequence as above, for tomorrow's summary, which
                        // has 13 columns to fit.
                        copyTomorrowSummaryToClipboard();
                        Excel.Worksheet EWS = (Excel.Worksheet)excelworkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        Excel.Range CurrentCell1 = (Excel.Range)EWS.Cells[1, 1];
                        CurrentCell1.Select();

                        // " Summary" plus the date is 18 characters, within the sheet-name limit.
                        EWS.Name = dtp_Loads.Value.AddDays(1).ToString("yyyy-MM-dd") + " Summary";
                        EWS.PasteSpecial(CurrentCell1, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, true);

                        EWS.Rows[1].AutoFormat(Excel.XlRangeAutoFormat.xlRangeAutoFormatClassic1);

                        EWS.Columns[1].AutoFit();
                        EWS.Columns[2].AutoFit();
                        EWS.Columns[3].AutoFit();
                        EWS.Columns[4].AutoFit();
                        EWS.Columns[5].AutoFit();
                        EWS.Columns[6].AutoFit();
                        EWS.Columns[7].AutoFit();
                        EWS.Columns[8].AutoFit();
                        EWS.Columns[9].AutoFit();
                        EWS.Columns[10].AutoFit();
                        EWS.Columns[11].AutoFit();
                        EWS.Columns[12].AutoFit();
                        EWS.Columns[13].AutoFit();

                        // Today's detail sheet is built from the third clipboard copy and uses the
                        // unshifted picker date.
                        copyTodayDetailsToClipboard();
                        Excel.Worksheet DWS = (Excel.Worksheet)excelworkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        Excel.Range CurrentCell0 = (Excel.Range)DWS.Cells[1, 1];
                        CurrentCell0.Select();

                        // No AddDays here, so this name differs from the tomorrow sheet by exactly
                        // one day.
                        DWS.Name = dtp_Loads.Value.ToString("yyyy-MM-dd") + " Line Details";
                        DWS.PasteSpecial(CurrentCell0, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, true);

                        DWS.Rows[1].AutoFormat(Excel.XlRangeAutoFormat.xlRangeAutoFormatClassic1);

                        DWS.Columns[1].AutoFit();
                        DWS.Columns[2].AutoFit();
                        DWS.Columns[3].AutoFit();
                        DWS.Columns[4].AutoFit();
                        DWS.Columns[5].AutoFit();
                        DWS.Columns[6].AutoFit();
                        DWS.Columns[7].AutoFit();
                        DWS.Columns[8].AutoFit();
                        DWS.Columns[9].AutoFit();
                        DWS.Columns[10].AutoFit();
                        DWS.Columns[11].AutoFit();
                        DWS.Columns[12].AutoFit();
                        DWS.Columns[13].AutoFit();
                        DWS.Columns[14].AutoFit();
                        DWS.Columns[15].AutoFit();
                        DWS.Columns[16].AutoFit();
                        DWS.Columns[17].AutoFit();
                        DWS.Columns[18].AutoFit();
                        DWS.Columns[19].AutoFit();
                        DWS.Columns[20].AutoFit();
                        DWS.Columns[21].AutoFit();
                        DWS.Columns[22].AutoFit();
                        DWS.Columns[23].AutoFit();
                        DWS.Columns[24].AutoFit();

                        // The variable named DetailDWS holds today's summary sheet, not a detail
                        // sheet.
                        copyTodaySummaryToClipboard();
                        Excel.Worksheet DetailDWS = (Excel.Worksheet)excelworkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        Excel.Range CurrentCellDetail = (Excel.Range)DetailDWS.Cells[1, 1];
                        CurrentCellDetail.Select();

                        DetailDWS.Name =  dtp_Loads.Value.ToString("yyyy-MM-dd") + " Summary";
                        DetailDWS.PasteSpecial(CurrentCellDetail, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, true);

                        DetailDWS.Rows[1].AutoFormat(Excel.XlRangeAutoFormat.xlRangeAutoFormatClassic1);

                        DetailDWS.Columns[1].AutoFit();
                        DetailDWS.Columns[2].AutoFit();
                        DetailDWS.Columns[3].AutoFit();
                        DetailDWS.Columns[4].AutoFit();
                        DetailDWS.Columns[5].AutoFit();
                        DetailDWS.Columns[6].AutoFit();
                        DetailDWS.Columns[7].AutoFit();
                        DetailDWS.Columns[8].AutoFit();
                        DetailDWS.Columns[9].AutoFit();
                        DetailDWS.Columns[10].AutoFit();
                        DetailDWS.Columns[11].AutoFit();
                        DetailDWS.Columns[12].AutoFit();
                        DetailDWS.Columns[13].AutoFit();






                        // The Daily Email folder path is joined directly to the file name, so
                        // desktob must end with a path separator. The same path is attached to the
                        // mail below, and the two must stay identical.
                        excelworkbook.SaveAs(desktob + "CA vs US.xlsx", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        // The workbook is closed and Excel quit before Outlook starts; the file
                        // written by SaveAs is what gets attached below.
                        excelworkbook.Close(Type.Missing, Type.Missing, Type.Missing);
                        excelappworkbooks.Close();
                        excelapp.Quit();
                        
                        Outlook.Application outlookapp;
                        Outlook._NameSpace ns;
                            
                        string win_username;
                        Outlook.Recipients oRecips;

                // The Windows login name becomes the local part of the single test recipient
                // address.
                win_username = System.Environment.UserName;
                        // Both branches build the same subject, body, importance and attachment;
                        // they differ only in recipients and in whether the recipients are
                        // resolved.
                        if (ch_TEST.Checked)
                            {
                                outlookapp = new Outlook.Application();
                                Microsoft.Office.Interop.Outlook._NameSpace Ns = outlookapp.GetNamespace("mapi");
                                // Logon arguments are profile, password, ShowDialog and
                                // NewSession; with ShowDialog true, Outlook may prompt the user to
                                // choose a profile.
                                Ns.Logon(System.Reflection.Missing.Value, System.Reflection.Missing.Value, true, true);

                               //Create e-mail item
                                Outlook.MailItem mailItem = outlookapp.CreateItem(Outlook.OlItemType.olMailItem);
                                // Both branches mark the mail high importance.
                                mailItem.Importance = Outlook.OlImportance.olImportanceHigh;

                                //Add recipient(s)
                                mailItem.Subject = "Shipment Details";
                                // The test mail carries exactly the same body as the live mail, so
                                // checking the box previews the real message.
                                mailItem.HTMLBody = loadsbody;
                                oRecips = mailItem.Recipients;
                                // The attachment path must match the SaveAs path above character
                                // for character.
                                mailItem.Attachments.Add(desktob + "CA vs US.xlsx", Type.Missing, Type.Missing, Type.Missing);
                                //add recip to get email
                                oRecips.Add(win_username + "@shipping.example");
                                // The test recipient is added without calling Resolve, unlike the
                                // live list.
                                mailItem.Send();
                                Ns.Logoff();
                                
                                // Setting these variables to null only drops the managed
                                // references; it does not close Outlook.
                                oRecips = null;
                                outlookapp = null;
                           }
                        else
                            {
                                 outlookapp = new Outlook.Application();
                                 ns = outlookapp.GetNamespace("mapi");
                                // Same MAPI logon as in the test branch, with the same possible
                                // profile prompt.
                                ns.Logon(System.Reflection.Missing.Value, System.Reflection.Missing.Value, true, true);

                                //Create e-mail item
                                Outlook.MailItem mailItem = outlookapp.CreateItem(Outlook.OlItemType.olMailItem);
                                mailItem.Importance = Outlook.OlImportance.olImportanceHigh;

                                //Add recipient(s)
                                mailItem.Subject = "Shipment Details";
                                mailItem.HTMLBody = loadsbody;
                                oRecips = mailItem.Recipients;
                                mailItem.Attachments.Add(desktob + "CA vs US.xlsx", Type.Missing, Type.Missing, Type.Missing);
                                // Adds the five fixed dispatch recipients. The boolean returned by
                                // Resolve is ignored, so an address that fails to resolve does not
                                // stop the Send below.
                                foreach (string sRecipient in new string[] { "dispatch1@shipping.example", "dispatch2@shipping.example", "dispatch3@shipping.example", "dispatch4@shipping.example", "dispatch5@shipping.example" }) oRecips.Add(sRecipient).Resolve();
                                // Sending from the live branch reaches the whole dispatch list, so
                                // toggling ch_TEST is the only guard against mailing them while
                                // testing.
                                mailItem.Send();
                                ns.Logoff();
                                oRecips = null;
                                mailItem = null;
                                // Only the managed references are released here; the Outlook
                                // process keeps running after the handler returns.
                                ns = null;
                                outlookapp = null;



                            }
                        

                        }
    }       
}
