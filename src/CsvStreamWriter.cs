/*
 * Writes delimiter-separated text to a TextWriter one field at a time. WriteField puts the
 * delimiter before each field except the first of a record, and NextRecord ends the line and
 * resets that state, so every record is its fields followed by one NextRecord call. Dispose
 * flushes the writer but does not close it.
 */
using System;
using System.IO;

namespace Harotaro
{
    internal class CsvStreamWriter : IDisposable
    {
        private readonly TextWriter Writer;
        private readonly char Delimiter;
        private readonly string SDelimiter;

        private readonly char QuoterMark = '"';
        private readonly char[] NeedQuoterMarkChars;

        /// <summary>
        /// Stays true until a field is written in the current record, so no delimiter is written
        /// before it.
        /// </summary>
        private bool IsFirstField = true;

        internal CsvStreamWriter(TextWriter writer, char delimiter)
        {
            Writer = writer;
            Delimiter = delimiter;
            SDelimiter = delimiter.ToString();
            // Any one of these characters in a field makes WriteField wrap the field in quote
            // marks.
            NeedQuoterMarkChars = new char[] { delimiter, QuoterMark, '\r', '\n' };
        }

        public void Dispose()
        {
            Writer.Flush();
        }

        internal void WriteField(string field)
        {// フィールドを１つ書く
            if (!IsFirstField)
            {
                Writer.Write(Delimiter);
            }

            // Only fields holding the delimiter, the quote mark or a line break are wrapped in
            // quotes. With ',', a"b is written as "a""b".
            var hasNeedQuoterMarkChar = (field.IndexOfAny(NeedQuoterMarkChars) >= 0);

            // An empty string writes nothing here, leaving two delimiters side by side; a null
            // field throws at IndexOfAny.
            if (hasNeedQuoterMarkChar)
            {
                Writer.Write(QuoterMark);
            }

            // Walks the string through a pinned pointer and writes each quote mark twice, so a
            // reader sees it as a literal quote.
            unsafe {
                fixed (char* PStr = field) {
                    var p = PStr;
                    for (var i = 0; i < field.Length; i++) {
                        if (*p == QuoterMark) {
                            Writer.Write(QuoterMark);
                        }
                        Writer.Write(*p);
                        p++;
                    }
                }
            }

            if (hasNeedQuoterMarkChar)
            {
                Writer.Write(QuoterMark);
            }

            IsFirstField = false;
        }

        internal void NextRecord()
        {// レコードの終わりなので改行を書く
            IsFirstField = true;
            // The line break comes from the writer's NewLine setting.
            Writer.WriteLine("");
        }
    }
}
