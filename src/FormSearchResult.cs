/*
 * Shows job search results in a grid and exports them as CSV, TSV, clipboard text or an Excel
 * file. The static constructor registers every known column in BaseColumns, and the instance
 * constructor adds grid columns only for requested keys found there, putting each column's Column
 * object in its Tag. OnJobReceived turns each job into one or more grid rows; SortCompare and cell
 * styles both read the Column from the Tag. Load restores the newline, encoding and header choices
 * from Gecado.DB, and FormClosed stores them again.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

namespace Harotaro
{
  public partial class FormSearchResult : Form
  {
    /// <summary>
    /// Grid columns appear in the order of columns. xlsxTemplatePart is kept only to pass on to
    /// FormXlsxTemplate when saving to Excel.
    /// </summary>
    public FormSearchResult(string[] columns, string xlsxTemplatePart)
    {
      InitializeComponent();

      this.XlsxTemplatePart = xlsxTemplatePart;

      // DoubleBuffered is protected on Control, so it can only be set from outside through
      // reflection; this cuts redraw flicker on a large grid.
      this.ResultView.GetType().InvokeMember(
          "DoubleBuffered",
          BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty,
          null,
          this.ResultView,
          new object[] { true }
      );

      {
        // One template is shared by all columns; OnJobReceived still builds a fresh cell for each
        // column of each row.
        var cellTemplate = new DataGridViewTextBoxCell();
        foreach (string key in columns)
        {
          // Unknown keys are skipped without error, so the grid can end up with fewer columns than
          // requested.
          if (!BaseColumns.ContainsKey(key))
          {
            continue;
          }
          var col = BaseColumns[key];
          // Tag must hold the Column, because OnJobReceived and ResultView_SortCompare cast it
          // back to get the style and the sort function.
          DataGridViewColumn vc = new DataGridViewColumn
          {
            Width = col.Width,
            Name = col.Name,
            HeaderText = col.HeaderText,
            CellTemplate = cellTemplate,
            SortMode = DataGridViewColumnSortMode.Automatic,
            Tag = col,
          };
          this.ResultView.Columns.Add(vc);
        }

        // Only Item2 of each tuple is kept. List order matters, because
        // InsertHalfspaceAfterTodofuken uses the first prefix that matches.
        foreach (var tuple in Gecado.DB.EnumTodofuken())
        {
          this.Todofuken.Add(tuple.Item2);
        }
      }
    }

    #region 列固有の処理

    /// <summary>
    /// Static, so every cell that uses a style shares one instance.
    /// </summary>
    private static readonly DataGridViewCellStyle DefaultCellStyle;
    private static readonly DataGridViewCellStyle CurrencyCellStyle;
    private static readonly DataGridViewCellStyle NumericCellStyle;

    /// <summary>
    /// Static field initializers run before this body, so BaseColumns already exists. The styles
    /// must be assigned before the AddBaseColumns calls, or Column would take a null
    /// DefaultCellStyle as its fallback.
    /// </summary>
    static FormSearchResult()
    {
      DefaultCellStyle = new DataGridViewCellStyle();
      DefaultCellStyle.WrapMode = DataGridViewTriState.True;

      CurrencyCellStyle = new DataGridViewCellStyle();
      CurrencyCellStyle.WrapMode = DataGridViewTriState.True;
      CurrencyCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      // "#,0" only affects numeric cell values, e.g. 250000 shows as 250,000; string values are
      // shown as they are.
      CurrencyCellStyle.Format = "#,0";

      NumericCellStyle = new DataGridViewCellStyle();
      NumericCellStyle.WrapMode = DataGridViewTriState.True;
      NumericCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

      // Arguments are key, header text (null means the key itself) and width in pixels. A
      // duplicate key makes Dictionary.Add throw, which fails the whole type initialization.
      AddBaseColumns("職種", null, 150);
      AddBaseColumns("求人区分", null, 100);
      AddBaseColumns("事業所名", null, 200);
      AddBaseColumns("所在地", null, 200);
      AddBaseColumns("就業場所", null, 200);
      AddBaseColumns("仕事の内容", "仕事内容", 200);
      AddBaseColumns("雇用形態", null, 80);
      AddBaseColumns("賃金", null, 150);
      AddBaseColumns("就業時間", null, 150);
      AddBaseColumns("休日", null, 120);
      AddBaseColumns("年齢", null, 80);
      // The embedded \r\n splits the header over lines in the grid; Flatten strips it out for
      // exported headers.
      AddBaseColumns("必要な免許・資格(1)", "必要な免許\r\n資格(1)", 120);
      AddBaseColumns("必要な免許・資格(2)", "必要な免許\r\n資格(2)", 120);
      AddBaseColumns("必要な免許・資格(3)", "必要な免許\r\n資格(3)", 120);
      AddBaseColumns("必要な免許・資格(補足)", "必要な免許\r\n資格(補足)", 150);
      AddBaseColumns("普通自動車運転免許", "普通自動車\r\n運転免許", 150);
      AddBaseColumns("求人番号", null, 100);
      AddBaseColumns("公開範囲", null, 220);
      // A leading underscore stays in the key and column Name but is dropped from the visible
      // header.
      AddBaseColumns("_賃金(最小)", "賃金(最小)", 90, CurrencyCellStyle, IntSortFunc);
      AddBaseColumns("_賃金(最大)", "賃金(最大)", 90, CurrencyCellStyle, IntSortFunc);
      AddBaseColumns("月平均労働日数", "月平均\r\n労働日数", 80, NumericCellStyle, FloatDaySortFunc);
      AddBaseColumns("通勤手当(説明)", "通勤手当\r\n(説明)", 90);
      AddBaseColumns("通勤手当(周期)", "通勤手当\r\n(周期)", 90);
      AddBaseColumns("通勤手当(金額)", "通勤手当\r\n(金額)", 90, NumericCellStyle, YenCurrencySortFunc);
      AddBaseColumns("昇給制度", null, 90);
      AddBaseColumns("昇給(前年度実績)", "昇給\r\n前年度実績", 100);
      AddBaseColumns("昇給金額／昇給率", "昇給金額\r\n\u3000／昇給率", 90);
      AddBaseColumns("賞与制度の有無", "賞与制度\r\nの有無", 90);
      AddBaseColumns("賞与(前年度実績)の有無", "賞与\r\n(前年度実績)\r\nの有無", 110);
      AddBaseColumns("時間外労働時間", "時間外\r\n労働時間", 90, NumericCellStyle);
      AddBaseColumns("月平均時間外労働時間", "月平均\r\n時間外\r\n労働時間", 90, NumericCellStyle, HourSortFunc);
      AddBaseColumns("36協定における特別条項", "36協定に\r\nおける\r\n特別条項", 90);
      AddBaseColumns("休憩時間", null, 90, NumericCellStyle, MinuteSortFunc);
      AddBaseColumns("年間休日数", null, 90, NumericCellStyle, DaySortFunc);
      AddBaseColumns("休日詳細", null, 90);
      AddBaseColumns("週休二日制", null, 90);
      AddBaseColumns("休日その他", "休日\r\nその他", 90);
      AddBaseColumns("6ヶ月経過後の年次有給休暇日数", null, 90, NumericCellStyle, DaySortFunc);
      AddBaseColumns("_職種分類", "職種分類", 90);
      AddBaseColumns("_賃金区分_最小", "賃金区分_最小", 120);
      AddBaseColumns("_賃金区分_最大", "賃金区分_最大", 120);
    }

    /// <summary>
    /// Cells are cast to string, so this only suits text columns. String.Compare orders null before
    /// any string and compares by current culture.
    /// </summary>
    private static int DefaultSortFunc(object item1, object item2)
    {
      return String.Compare((string)item1, (string)item2);
    }

    /// <summary>
    /// Text like "120日" sorts as 120. Null or anything that still fails to parse after removing 日
    /// (e.g. "約120日") counts as 0.
    /// </summary>
    private static int DaySortFunc(object item1, object item2)
    {
      if (item1 == null)
      {
        item1 = "0";
      }
      if (item2 == null)
      {
        item2 = "0";
      }
      if (!Int32.TryParse(((string)item1).Replace("日", "").Trim(), out int value1))
      {
        value1 = 0;
      }
      if (!Int32.TryParse(((string)item2).Replace("日", "").Trim(), out int value2))
      {
        value2 = 0;
      }
      return value1 - value2;
    }

    /// <summary>
    /// Same scheme as DaySortFunc with 分 removed, e.g. "60分" becomes 60.
    /// </summary>
    private static int MinuteSortFunc(object item1, object item2)
    {
      if (item1 == null)
      {
        item1 = "0";
      }
      if (item2 == null)
      {
        item2 = "0";
      }
      if (!Int32.TryParse(((string)item1).Replace("分", "").Trim(), out int value1))
      {
        value1 = 0;
      }
      if (!Int32.TryParse(((string)item2).Replace("分", "").Trim(), out int value2))
      {
        value2 = 0;
      }
      return value1 - value2;
    }

    /// <summary>
    /// Removes 時間 and parses an int, so "20時間" is 20 but "20.5時間" fails and counts as 0.
    /// </summary>
    private static int HourSortFunc(object item1, object item2)
    {
      if (item1 == null)
      {
        item1 = "0";
      }
      if (item2 == null)
      {
        item2 = "0";
      }
      if (!Int32.TryParse(((string)item1).Replace("時間", "").Trim(), out int value1))
      {
        value1 = 0;
      }
      if (!Int32.TryParse(((string)item2).Replace("時間", "").Trim(), out int value2))
      {
        value2 = 0;
      }
      return value1 - value2;
    }

    /// <summary>
    /// Parses a float, so "21.5日" is 21.5. It returns -1, 0 or 1 explicitly because a float
    /// difference cannot be returned as the int result.
    /// </summary>
    private static int FloatDaySortFunc(object item1, object item2)
    {
      if (item1 == null)
      {
        item1 = "0";
      }
      if (item2 == null)
      {
        item2 = "0";
      }
      if (!float.TryParse(((string)item1).Replace("日", "").Trim(), out float value1))
      {
        value1 = 0f;
      }
      if (!float.TryParse(((string)item2).Replace("日", "").Trim(), out float value2))
      {
        value2 = 0f;
      }
      if (value1 > value2) return 1;
      if (value1 < value2) return -1;
      return 0;
    }

    /// <summary>
    /// Expects boxed int cell values. Null counts as 0, and a value of any other type makes the
    /// unboxing cast throw InvalidCastException.
    /// </summary>
    private static int IntSortFunc(object item1, object item2)
    {
      if (item1 == null)
      {
        item1 = 0;
      }
      if (item2 == null)
      {
        item2 = 0;
      }
      int value1 = (int)item1;
      int value2 = (int)item2;
      return value1 - value2;
    }

    /// <summary>
    /// Removes 円 and thousands separators, so "1,500円" sorts as 1500; text with other characters,
    /// such as a prefix, counts as 0.
    /// </summary>
    private static int YenCurrencySortFunc(object item1, object item2)
    {
      if (item1 == null)
      {
        item1 = "0";
      }
      if (item2 == null)
      {
        item2 = "0";
      }
      if (!Int32.TryParse(((string)item1).Replace("円", "").Replace(",", "").Trim(), out int value1))
      {
        value1 = 0;
      }
      if (!Int32.TryParse(((string)item2).Replace("円", "").Replace(",", "").Trim(), out int value2))
      {
        value2 = 0;
      }
      return value1 - value2;
    }

    private delegate int SortDelegate(object item1, object item2);

    /// <summary>
    /// Immutable description of one column, stored in the grid column's Tag and in BaseColumns.
    /// </summary>
    private class Column
    {
      internal readonly string HeaderText;
      internal readonly int Width;
      internal readonly SortDelegate SortFunc;
      internal readonly DataGridViewCellStyle CellStyle;
      internal readonly string Name;
      internal Column(string name, string headerText, int width, DataGridViewCellStyle cellStyle = null, SortDelegate sortFunc = null)
      {
        this.Name = name;
        this.HeaderText = headerText;
        this.Width = width;
        // Nulls are replaced here, so callers never have to check CellStyle or SortFunc.
        this.CellStyle = cellStyle ?? DefaultCellStyle;
        this.SortFunc = sortFunc ?? DefaultSortFunc;
      }
    }

    /// <summary>
    /// Keyed by the same string used as Column.Name, which also becomes the grid column Name;
    /// OnJobReceived depends on that to find columns.
    /// </summary>
    private static readonly Dictionary<string, Column> BaseColumns = new Dictionary<string, Column>();

    /// <summary>
    /// A null friendlyName falls back to the key.
    /// </summary>
    private static void AddBaseColumns(string key, string friendlyName, int width, DataGridViewCellStyle cellStyle = null, SortDelegate sortFunc = null)
    {
      BaseColumns.Add(key, new Column(key, friendlyName ?? key, width, cellStyle, sortFunc));
    }

    #endregion

    private readonly List<string> Todofuken = new List<string>();
    private readonly string XlsxTemplatePart;

    /// <summary>
    /// Saved settings are list positions, so item order here defines what a stored index means. The
    /// defaults 1 and 0 select NLRemove and UTF-8 without BOM.
    /// </summary>
    private void FormSearchResult_Load(object sender, EventArgs e)
    {
      this.NLConverters.Items.Add(new NLNoConvert());
      this.NLConverters.Items.Add(new NLRemove());
      this.NLConverters.Items.Add(new NLEscape());
      // A stored index outside the item range would make the SelectedIndex setter throw.
      this.NLConverters.SelectedIndex = Gecado.DB.GetLastGuiInt("NLConverters", 1);

      this.TextEncodings.Items.Add(new TextEncodingItem("UTF-8", new System.Text.UTF8Encoding(false)));
      this.TextEncodings.Items.Add(new TextEncodingItem("UTF-8 +BOM", new System.Text.UTF8Encoding(true)));
      this.TextEncodings.Items.Add(new TextEncodingItem("UTF-16 LE", new UnicodeEncoding(false, false)));
      this.TextEncodings.Items.Add(new TextEncodingItem("UTF-16 LE +BOM", new UnicodeEncoding(false, true)));
      this.TextEncodings.Items.Add(new TextEncodingItem("UTF-16 BE", new UnicodeEncoding(true, false)));
      this.TextEncodings.Items.Add(new TextEncodingItem("UTF-16 BE +BOM", new UnicodeEncoding(true, true)));
      this.TextEncodings.Items.Add(new TextEncodingItem("Shift_JIS (CP932)", System.Text.Encoding.GetEncoding(932)));
      this.TextEncodings.Items.Add(new TextEncodingItem("EUC-JP (CP51932)", System.Text.Encoding.GetEncoding(51932)));
      this.TextEncodings.SelectedIndex = Gecado.DB.GetLastGuiInt("TextEncodings", 0);
      this.CsvHeader.Checked = Gecado.DB.GetLastGuiBool("CsvHeader", true);
    }

    /// <summary>
    /// Stores positions, not names, so reordering the items in Load changes what these restore to.
    /// </summary>
    private void FormSearchResult_FormClosed(object sender, FormClosedEventArgs e)
    {
      Gecado.DB.SaveLastGui("NLConverters", this.NLConverters.SelectedIndex);
      Gecado.DB.SaveLastGui("TextEncodings", this.TextEncodings.SelectedIndex);
      Gecado.DB.SaveLastGui("CsvHeader", this.CsvHeader.Checked);
    }

    /// <summary>
    /// A job whose 就業場所 holds several lines becomes that many rows, each repeating every other
    /// column. For example, two lines give two rows that differ only in that cell. A value with no
    /// '\n' gives one row.
    /// </summary>
    internal void OnJobReceived(Gecado.JobItem job)
    {
      // 1レコードを複数行に分解 (就業場所)
      foreach (string subitem in job["就業場所"].ToString().Split(new char[] { '\n' }))
      {
        // Each row gets one cell per grid column, in grid order, so row.Cells[index] lines up with
        // the column index looked up below.
        DataGridViewRow row = new DataGridViewRow();
        foreach (DataGridViewColumn vc in this.ResultView.Columns)
        {
          row.Cells.Add(
              new DataGridViewTextBoxCell
              {
                Style = ((Column)vc.Tag).CellStyle,
              }
          );
        }
        foreach (string key in job.InfoKeys)
        {
          // Keys with no BaseColumns entry, or whose column was not requested, are ignored.
          if (BaseColumns.TryGetValue(key, out Column col))
          {
            object value = job[key];
            if (this.ResultView.Columns.Contains(col.Name))
            {
              int index = this.ResultView.Columns[col.Name].Index;
              if (key == "所在地")
              {
                // Only 所在地 is spaced here; 就業場所 is spaced when its single line is written after
                // this loop.
                value = InsertHalfspaceAfterTodofuken(value);
              }
              if (value is string)
              {
                // Bare \n is stored as \r\n, the line break the wrapping text cells show.
                string str = ((string)value).Replace("\n", "\r\n");
                row.Cells[index].Value = str;
              }
              else
              {
                row.Cells[index].Value = value;
              }
            }
          }
        }
        // 就業場所で上書き
        var colme = this.ResultView.Columns[BaseColumns["就業場所"].Name];
        // Runs after the loop on purpose: the loop wrote the whole multi-line 就業場所 value, and this
        // replaces it with the current line only. The column indexer returns null when that column
        // is not displayed.
        if (colme != null)
        {
          row.Cells[colme.Index].Value = InsertHalfspaceAfterTodofuken(subitem);
        }

        this.ResultView.Rows.Add(row);
      }
    }


    /// <summary>
    /// Non-strings pass through unchanged. If the list holds "東京都", then "東京都新宿区" becomes "東京都
    /// 新宿区"; at most one space is inserted.
    /// </summary>
    private object InsertHalfspaceAfterTodofuken(object obj)
    {
      if (!(obj is string))
      {
        return obj;
      }
      string stringObj = (string)obj;
      foreach (string todofuken in this.Todofuken)
      {
        if (stringObj.StartsWith(todofuken))
        {
          return stringObj.Insert(todofuken.Length, " ");
        }
      }
      return obj;
    }

    // 改行コード変換して保存
    private void Flatten(char delimiter, Stream stream, Encoding encoding)
    {
      // The selected newline converter also applies to clipboard copies, not only to saved files.
      NLConverter nlConv = (NLConverter)this.NLConverters.SelectedItem;

      // Disposing the StreamWriter also closes the stream, so callers must not write to it
      // afterwards. MemoryStream.ToArray still works after that.
      stream.Position = 0;
      // using で囲むと、スコープを抜けた時に自動的に Dispose() が呼ばれます。
      // Dispose() を呼び出すと、ライターが閉じられ、内容がフラッシュされます (書き込まれます)。
      using (StreamWriter writer = new StreamWriter(stream, encoding))
      using (CsvStreamWriter csv = new CsvStreamWriter(writer, delimiter))
      {
        // 先頭行にタイトル
        if (this.CsvHeader.Checked)
        {
          foreach (DataGridViewColumn vc in this.ResultView.Columns)
          {
            csv.WriteField(vc.HeaderText.Replace("\r\n", "").Replace("\u3000", ""));
          }
          csv.NextRecord();
        }

        // データ行
        foreach (DataGridViewRow row in this.ResultView.Rows)
        {
          // Values are written with ToString, so ints come out without the "#,0" grouping seen in
          // the grid, and null cells become empty fields.
          for (int i = 0; i < row.Cells.Count; i++)
          {
            if (row.Cells[i].Value == null)
            {
              csv.WriteField("");
            }
            else
            {
              string str = nlConv.Convert(row.Cells[i].Value.ToString());
              csv.WriteField(str);
            }
          }
          csv.NextRecord();
        }
      }
    }

    /// <summary>
    /// The saved pattern is used as is unless expansion is enabled. Tokens are case-sensitive: %MM%
    /// is the month and %mm% the minute, so "r_%HH%%mm%" at 14:05 gives "r_1405.csv".
    /// </summary>
    private string GetFilename(string ext)
    {
      string filename = Gecado.DB.GetLastGui("SavingFilePattern", Gecado.SAVING_DEFAULT_LEAFNAME);
      if (Gecado.DB.GetLastGuiBool("SavingAllowExpandEnvironment", false))
      {
        DateTime now = DateTime.Now;
        filename = filename.Replace("%yyyy%", now.ToString("yyyy"))
          .Replace("%MM%", now.ToString("MM"))
          .Replace("%dd%", now.ToString("dd"))
          .Replace("%HH%", now.ToString("HH"))
          .Replace("%mm%", now.ToString("mm"))
          .Replace("%ss%", now.ToString("ss"));
      }
      return filename + ext;
    }

    /// <summary>
    /// FilterIndex is 1-based; 1 selects the *.csv entry of the dialog filter.
    /// </summary>
    private void SaveCSVButton_Click(object sender, EventArgs e)
    {
      try
      {
        this.SaveFileDialog.FilterIndex = 1;
        this.SaveFileDialog.FileName = GetFilename(".csv");
        if (this.SaveFileDialog.ShowDialog() != DialogResult.OK)
        {
          return;
        }
        // FileMode.Create truncates an existing file before Flatten writes.
        using (Stream stream = new FileStream(this.SaveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.Read))
        {
          this.Flatten(',', stream, ((TextEncodingItem)this.TextEncodings.SelectedItem).Encoding);
        }
      }
      catch (Exception error)
      {
        MessageBox.Show(error.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void SaveTSVButton_Click(object sender, EventArgs e)
    {
      try
      {
        // Index 2 selects the *.tsv filter entry.
        this.SaveFileDialog.FilterIndex = 2;
        this.SaveFileDialog.FileName = GetFilename(".tsv");
        if (this.SaveFileDialog.ShowDialog() != DialogResult.OK)
        {
          return;
        }
        using (Stream stream = new FileStream(this.SaveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.Read))
        {
          this.Flatten('\t', stream, ((TextEncodingItem)this.TextEncodings.SelectedItem).Encoding);
        }
      }
      catch (Exception error)
      {
        MessageBox.Show(error.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void CSVCopyButton_Click(object sender, EventArgs e)
    {
      try
      {
        using (MemoryStream stream = new MemoryStream())
        {
          // UTF-16 LE without BOM makes StreamWriter write no preamble, so decoding the bytes with
          // the same encoding gives the exact text, with no BOM character. The encoding combo is
          // ignored for copies.
          Encoding enc = new UnicodeEncoding(false, false);
          this.Flatten(',', stream, enc);
          Clipboard.SetText(enc.GetString(stream.ToArray()));
        }
        // Not awaited; the method returns at its first await, so the click handler finishes at
        // once.
        this.ShowAutoMessage();
      }
      catch (Exception error)
      {
        MessageBox.Show(error.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void TSVCopyButton_Click(object sender, EventArgs e)
    {
      try
      {
        using (MemoryStream stream = new MemoryStream())
        {
          Encoding enc = new UnicodeEncoding(false, false);
          this.Flatten('\t', stream, enc);
          Clipboard.SetText(enc.GetString(stream.ToArray()));
        }
        this.ShowAutoMessage();
      }
      catch (Exception error)
      {
        MessageBox.Show(error.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void SaveXlsxButton_Click(object sender, EventArgs e)
    {
      try
      {
        //1. テンプレートファイルのパスと起点の座標を聞く
        string templateFileName;
        // Carries the starting cell chosen in the template dialog into the export.
        XlsxExporter.Option opt = new XlsxExporter.Option();
        using (var dialog = new FormXlsxTemplate(XlsxTemplatePart))
        {
          if (dialog.ShowDialog() != DialogResult.OK)
          {
            return;
          }
          templateFileName = dialog.TemplateFileName;
          opt.StartColumn = dialog.StartColumn;
          opt.StartRow = dialog.StartRow;
        }

        //2. 保存先のファイルのパスを聞く
        this.SaveFileDialog.FilterIndex = 3;
        this.SaveFileDialog.FileName = GetFilename(".xlsx");
        if (this.SaveFileDialog.ShowDialog() != DialogResult.OK)
        {
          return;
        }

        //3. 開き、書いて、保存する
        using (Stream stream = new FileStream(this.SaveFileDialog.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
        {
          // The callback takes a zero-based grid row index, so a sorted grid exports in its sorted
          // order. Cell values are passed as stored, so int columns stay numbers instead of
          // formatted text.
          XlsxExporter.Export(stream, templateFileName, opt, row =>
          {
            if (row >= this.ResultView.RowCount)
            {
              return null;
            }
            object[] retval = new object[this.ResultView.ColumnCount];
            for (int i = 0; i < this.ResultView.ColumnCount; i++)
            {
              retval[i] = this.ResultView[i, row].Value;
            }
            return retval;
          });
        }
        //4. 開く
        if (Gecado.DB.GetLastGuiBool("XlsxAutoOpen", false))
        {
          Helpers.OpenWithShell(this.SaveFileDialog.FileName);
        }
      }
      catch (Exception error)
      {
        MessageBox.Show(error.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// The continuation after Task.Delay resumes on the UI thread, so Visible can be set directly.
    /// With repeated copies, an earlier call can hide the label a later call showed.
    /// </summary>
    private async void ShowAutoMessage()
    {
      this.CopiedMessage.Show();
      await System.Threading.Tasks.Task.Delay(2000);
      this.CopiedMessage.Visible = false;
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Handled = true makes the grid use SortResult instead of its own comparison. The sort
    /// functions get raw cell values, not formatted text.
    /// </summary>
    private void ResultView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
    {
      Column col = (Column)e.Column.Tag;
      e.SortResult = col.SortFunc(e.CellValue1, e.CellValue2);
      e.Handled = true;
    }

    #region 改行文字列変換
    /// <summary>
    /// Each subclass's ToString gives the text shown in the NLConverters combo box.
    /// </summary>
    private abstract class NLConverter
    {
      internal abstract string Convert(string str);
    }

    private class NLNoConvert : NLConverter
    {
      public override string ToString() { return "そのまま"; }
      internal override string Convert(string str) { return str; }
    }

    private class NLRemove : NLConverter
    {
      public override string ToString() { return "消す"; }
      /// <summary>
      /// "a\r\nb" becomes "ab", joining the lines with no separator.
      /// </summary>
      internal override string Convert(string str) { return str.Replace("\r", "").Replace("\n", ""); }
    }

    private class NLEscape : NLConverter
    {
      public override string ToString() { return @"\r\nに変換"; }
      /// <summary>
      /// Turns each line break into visible backslash sequences, so "a\r\nb" becomes a single line
      /// with a literal \r\n in it.
      /// </summary>
      internal override string Convert(string str) { return str.Replace("\r", @"\r").Replace("\n", @"\n"); }
    }
    #endregion

    #region 文字コード
    /// <summary>
    /// Pairs a display name, returned by ToString for the combo box, with the Encoding that Flatten
    /// uses for saved files.
    /// </summary>
    private sealed class TextEncodingItem
    {
      private readonly string FriendlyName;
      internal Encoding Encoding { get; private set; }
      public override string ToString()
      {
        return this.FriendlyName;
      }
      internal TextEncodingItem(string friendlyName, Encoding encoding)
      {
        FriendlyName = friendlyName;
        Encoding = encoding;
      }
    }
    #endregion
  }
}
