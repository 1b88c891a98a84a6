/*
 * Fills a copy of a template workbook from a row callback and saves it to the caller's stream,
 * leaving the template file unchanged.
 */
using System.IO;


using ClosedXML.Excel;

namespace Harotaro
{
    internal static class XlsxExporter
    {
        internal class Option
        {
            internal string SheetName;
            /// <summary>
            /// Sheet numbers and cell coordinates are 1-based, so the defaults write from A1 of the
            /// first sheet.
            /// </summary>
            internal int TargetSheetNumber =1;
            internal int StartColumn = 1;
            internal int StartRow = 1;
        }
        internal static void Export(Stream destStream, string templateFileName ,Option option, FetchRowDelegate fetchRow)
        {
            using (var wb = new XLWorkbook(templateFileName))
            {
                var ws = wb.Worksheet(option.TargetSheetNumber);
                if (!string.IsNullOrWhiteSpace(option.SheetName))
                {
                    ws.Name = option.SheetName;
                }

                int n=0;
                while (true)
                {
                    var row = fetchRow.Invoke(n);
                    if (row == null) break;
                    for (int i = 0; i < row.Length; i++)
                    {
                        // Row n lands at StartRow + n: with StartRow 3 and StartColumn 2, the
                        // first value of the second row (n = 1) goes to B4. An empty array leaves
                        // a blank row.
                        ws.Cell(option.StartRow + n, option.StartColumn + i).Value = row[i];
                    }
                    n++;
                }
                wb.SaveAs(destStream);
            }
        }
        internal delegate object[] FetchRowDelegate(int row);
    }
}
