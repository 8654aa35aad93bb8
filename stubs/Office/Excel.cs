// Stand-in for Microsoft.Office.Interop.Excel, the COM interop of Microsoft Excel, which needs
// Excel on Windows. Only the members that the loads email uses: sheets are kept in memory, a paste
// fills cells from the clipboard's tab-separated text, and SaveAs writes a real .xlsx through
// ClosedXML. Formatting calls do nothing.
using System;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlRangeAutoFormat { xlRangeAutoFormatClassic1 = 1 }

    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public class Application
    {
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Add(object template) { return new Workbook(); }

        public void Close() { }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();

        public void SaveAs(object filename, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup,
            XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            using (var book = new XLWorkbook())
            {
                foreach (Worksheet sheet in Worksheets.List)
                {
                    IXLWorksheet target = book.Worksheets.Add(sheet.Name);
                    foreach (KeyValuePair<Tuple<int, int>, string> cell in sheet.Values)
                    {
                        target.Cell(cell.Key.Item1, cell.Key.Item2).SetValue(cell.Value);
                    }
                }
                book.SaveAs((string)filename);
            }
        }

        public void Close(object saveChanges, object filename, object routeWorkbook) { }
    }

    /// <summary>
    /// A new workbook holds one sheet. Add, called with no position, puts the new sheet before the
    /// active one and makes it the active sheet, so the active sheet is always the first.
    /// </summary>
    public class Sheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet> { new Worksheet { Name = "Sheet1" } };

        public object Add(object before, object after, object count, object type)
        {
            var sheet = new Worksheet { Name = "Sheet" + (List.Count + 1) };
            List.Insert(0, sheet);
            return sheet;
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, string> Values = new Dictionary<Tuple<int, int>, string>();
        internal Range Selection;

        public Worksheet()
        {
            Cells = new Range(this, 1, 1);
            Rows = Cells;
            Columns = Cells;
        }

        public string Name { get; set; }
        public Range Cells { get; }
        public Range Rows { get; }
        public Range Columns { get; }

        /// <summary>
        /// Pastes the clipboard's text, one line a row and one tab-separated value a cell, starting
        /// at the selected cell.
        /// </summary>
        public void PasteSpecial(object format, object link, object displayAsIcon, object iconFileName, object iconIndex, object iconLabel, object noHtmlFormatting)
        {
            Range start = Selection ?? Cells;
            string[] lines = System.Windows.Forms.Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            for (int row = 0; row < lines.Length; row++)
            {
                string[] values = lines[row].Split('\t');
                for (int col = 0; col < values.Length; col++)
                {
                    Values[Tuple.Create(start.Row + row, start.Column + col)] = values[col];
                }
            }
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        internal readonly int Row;
        internal readonly int Column;

        internal Range(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
        }

        public Range this[int index] => new Range(sheet, index, index);

        public Range this[int row, int column] => new Range(sheet, row, column);

        public void Select() { sheet.Selection = this; }

        public void AutoFormat(XlRangeAutoFormat format) { }

        public void AutoFit() { }
    }
}
