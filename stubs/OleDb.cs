// Stand-in for the two System.Data.OleDb classes that the program uses with the Microsoft ACE OLEDB
// driver, which exists only on Windows (Mono's System.Data.OleDb throws NotImplementedException).
// The project file compiles it into the program on builds off Windows. Fill reads the sheet named in
// "Select * From [Name$]" of the workbook named by "Data Source=" through ClosedXML, the first row
// giving the column names, as the driver does by default.
using System.Linq;
using System.Text.RegularExpressions;
using ClosedXML.Excel;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly string DataSource;

        public OleDbConnection(string connectionString)
        {
            DataSource = Regex.Match(connectionString, @"Data Source=([^;]*)").Groups[1].Value;
        }

        public void Close() { }
    }

    public class OleDbDataAdapter
    {
        private readonly string sheet;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            sheet = Regex.Match(selectCommandText, @"\[(.*)\$\]").Groups[1].Value;
            connection = selectConnection;
        }

        public int Fill(DataTable dataTable)
        {
            using (var book = new XLWorkbook(connection.DataSource))
            {
                IXLRange used = book.Worksheet(sheet).RangeUsed();
                foreach (IXLCell header in used.FirstRow().Cells())
                {
                    dataTable.Columns.Add(header.GetString());
                }
                foreach (IXLRangeRow row in used.RowsUsed().Skip(1))
                {
                    dataTable.Rows.Add(row.Cells(1, dataTable.Columns.Count).Select(cell => (object)cell.GetString()).ToArray());
                }
                return dataTable.Rows.Count;
            }
        }
    }
}
