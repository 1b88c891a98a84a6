/*
 * Tests the result window's exports on a window holding one job. They cover delimited text under
 * each header, newline and encoding choice, Excel output into the shipped template, and the file
 * name built from the saved pattern. Priv reaches private members, so the tests set the same
 * controls a user would and then call the form's own private handlers.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace Harotaro.Tests
{
    /// <summary>
    /// Joins the shared xUnit collection, so these tests run one at a time with the other classes
    /// that touch the license file and saved settings.
    /// </summary>
    [Collection("Gecado")]
    public class ExportTests
    {
        /// <summary>
        /// The job's occupation holds quotes, its work place has two lines and its content holds a
        /// comma and a newline, so quoting and row splitting get exercised. ComplementExtraInfo
        /// derives _賃金(最小) = 180000.
        /// </summary>
        private static FormSearchResult ResultWithOneJob()
        {
            var form = new FormSearchResult(new[] { "職種", "就業場所", "仕事の内容", "_賃金(最小)" }, "付加");
            Priv.Call(form, "FormSearchResult_Load", form, EventArgs.Empty);
            var job = new Gecado.JobItem();
            job.AddOrReplace("職種", "事務\"員\"");
            job.AddOrReplace("就業場所", "東京都新宿区\n東京都八王子市");
            job.AddOrReplace("仕事の内容", "入力,電話\n来客");
            job.AddOrReplace("賃金", "180,000円\u301C250,000円");
            job.ComplementExtraInfo();
            form.OnJobReceived(job);
            return form;
        }

        /// <summary>
        /// Newline mode 0 keeps, 1 removes and 2 escapes newlines. Encoding index 0 is UTF-8, 1
        /// UTF-8 with BOM, 5 UTF-16 BE with BOM and 6 Shift_JIS. The selected item's own encoding
        /// is passed, so the writer and the chosen setting agree.
        /// </summary>
        private static byte[] Flatten(FormSearchResult form, char delimiter, int newlineMode, int encodingIndex, bool header)
        {
            Priv.Get<ComboBox>(form, "NLConverters").SelectedIndex = newlineMode;
            Priv.Get<ComboBox>(form, "TextEncodings").SelectedIndex = encodingIndex;
            Priv.Get<CheckBox>(form, "CsvHeader").Checked = header;
            var encoding = (Encoding)Priv.Get<object>(Priv.Get<ComboBox>(form, "TextEncodings").SelectedItem, "<Encoding>k__BackingField");
            var stream = new MemoryStream();
            Priv.Call(form, "Flatten", delimiter, stream, encoding);
            return stream.ToArray();
        }

        [Fact]
        public void CsvAndTsvFollowTheChosenEncodingHeaderAndNewlineMode()
        {
            var form = ResultWithOneJob();

            // UTF-8 without BOM, header, newlines removed: one row per work place, quoted fields.
            // Records end with the platform's newline.
            var nl = Environment.NewLine;
            // Expected: the headers 仕事内容 and 賃金(最小), the occupation's quotes doubled, a space
            // after the prefecture in each place, and the content's newline dropped.
            var csv = Encoding.UTF8.GetString(Flatten(form, ',', 1, 0, true));
            Assert.Equal(
                "職種,就業場所,仕事内容,賃金(最小)" + nl +
                "\"事務\"\"員\"\"\",東京都 新宿区,\"入力,電話来客\",180000" + nl +
                "\"事務\"\"員\"\"\",東京都 八王子市,\"入力,電話来客\",180000" + nl, csv);

            // TSV, escaped newlines, no header: the comma needs no quotes there.
            var tsv = Encoding.UTF8.GetString(Flatten(form, '\t', 2, 0, false));
            // Escaping writes the job's newline as the literal text \r\n, while the occupation's
            // quotes still force quoting in TSV.
            Assert.StartsWith("\"事務\"\"員\"\"\"\t東京都 新宿区\t入力,電話\\r\\n来客\t180000" + nl, tsv);

            // Newlines kept as they are.
            var kept = Encoding.UTF8.GetString(Flatten(form, ',', 0, 0, false));
            // Kept newlines come out as CRLF and force quotes in CSV and TSV alike.
            Assert.Contains("\"入力,電話\r\n来客\"", kept);
            var keptTsv = Encoding.UTF8.GetString(Flatten(form, '\t', 0, 0, false));
            Assert.Contains("\t\"入力,電話\r\n来客\"\t", keptTsv);

            // UTF-8 with BOM, UTF-16 BE with BOM and Shift_JIS encode the same text.
            var bom = Flatten(form, ',', 1, 1, true);
            Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, bom.Take(3));
            var be = Flatten(form, ',', 1, 5, true);
            Assert.Equal(new byte[] { 0xFE, 0xFF }, be.Take(2));
            Assert.Equal(csv, Encoding.BigEndianUnicode.GetString(be, 2, be.Length - 2));
            var sjis = Flatten(form, ',', 1, 6, true);
            Assert.Equal(csv, Encoding.GetEncoding(932).GetString(sjis));

            // The horizontal wheel stops at the last column.
            var grid = Priv.Get<DataGridViewEx>(form, "ResultView");
            for (var i = 0; i < grid.ColumnCount; i++)
            {
                // One wheel step per column is more than enough to reach the end, so any scrolling
                // past the last column would fail the assert.
                Priv.Call(grid, "WndProc", Message.Create(grid.Handle, 0x020E, (IntPtr)7864320, IntPtr.Zero));
            }
            Assert.Equal(grid.ColumnCount - 1, grid.FirstDisplayedScrollingColumnIndex);
        }

        [Fact]
        public void ExcelExportFillsTheShippedTemplateBelowItsHeader()
        {
            var form = ResultWithOneJob();
            var view = Priv.Get<DataGridView>(form, "ResultView");
            var template = new FormXlsxTemplate("付加");
            var option = new XlsxExporter.Option { StartColumn = template.StartColumn, StartRow = template.StartRow };
            var stream = new MemoryStream();
            XlsxExporter.Export(stream, template.TemplateFileName, option,
                row => row >= view.RowCount ? null : Enumerable.Range(0, view.ColumnCount).Select(i => view[i, row].Value).ToArray());

            using (var book = new XLWorkbook(new MemoryStream(stream.ToArray())))
            {
                var sheet = book.Worksheet(1);
                Assert.Equal("職種", sheet.Cell(1, 1).GetString());
                Assert.Equal("事務\"員\"", sheet.Cell(2, 1).GetString());
                Assert.Equal("東京都 八王子市", sheet.Cell(3, 2).GetString());
                Assert.Equal(180000, sheet.Cell(2, 4).GetValue<int>());
                Assert.True(sheet.Cell(4, 1).IsEmpty());
            }
        }

        [Fact]
        public void SavingFileNameComesFromTheSettings()
        {
            var form = new FormSearchResult(new[] { "職種" }, "標準");
            var config = new FormConfig();
            Priv.Get<TextBox>(config, "SavingFilePattern").Text = "求人_%yyyy%%MM%%dd%";
            Priv.Get<CheckBox>(config, "SavingAllowExpandEnvironment").Checked = false;
            Priv.Call(config, "OkButton_Click", config, EventArgs.Empty);
            // The window was made before the settings were saved, so GetFilename reads them at
            // call time. With expansion off, the %-tokens stay literal.
            Assert.Equal("求人_%yyyy%%MM%%dd%.csv", Priv.Call(form, "GetFilename", ".csv"));

            Priv.Get<CheckBox>(config, "SavingAllowExpandEnvironment").Checked = true;
            Priv.Call(config, "OkButton_Click", config, EventArgs.Empty);
            Assert.Equal("求人_" + DateTime.Now.ToString("yyyyMMdd") + ".xlsx", Priv.Call(form, "GetFilename", ".xlsx"));
            // A new settings window shows the saved choice, so the setting outlives the instance.
            Assert.True(Priv.Get<CheckBox>(new FormConfig(), "SavingAllowExpandEnvironment").Checked);
        }
    }
}
