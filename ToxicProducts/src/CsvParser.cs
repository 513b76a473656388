/*
 * Reads comma-separated text from a stream into a DataTable, taking one record per pass of the
 * outer loop and one value per pass of the inner loop. When hasHeader is true the first record's
 * values become column names; otherwise every record, including the first, becomes a row. The path
 * overloads open the file and call the stream overload, and the overloads without hasHeader pass
 * false. A quoted value whose closing quote is not on the current line pulls in the next line and
 * is scanned again.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ToxicProducts
{
    public static class CsvParser
    {
        public static DataTable Parse(StreamReader streamReader)
        {
            return Parse(streamReader, false);
        }

        public static DataTable Parse(StreamReader streamReader, bool hasHeader)
        {
            // Both collections start empty, so an empty stream gives a table with no columns and
            // no rows; row lengths are not checked against the column count.
            var table = new DataTable { Columns = new System.Collections.ObjectModel.ObservableCollection<string>(), Rows = new System.Collections.ObjectModel.ObservableCollection<string[]>() };
            int LineNumber = 0;
            while (!streamReader.EndOfStream)
            {
                var line = streamReader.ReadLine();
                var values = new List<string>();
                // Holds the position of the comma that ends the current value; -1 means no comma
                // follows, so the rest of the line is taken.
                int Index = -1;

                // An empty line never enters this loop and adds a record with no values.
                while (line.Length > 0)
                {
                    var isContinue = false;

                    // Leading whitespace is dropped only before a quoted value; an unquoted value
                    // keeps it.
                    if (line.TrimStart(null).StartsWith("\""))
                    {
                        line = line.TrimStart(null);
                        var EndIndex = line.IndexOf("\"", 1);
                        // A doubled quote inside a quoted value is skipped over as an escaped
                        // quote, and is stored as one quote.
                        while (EndIndex > -1 && EndIndex + 1 < line.Length && line.Substring(EndIndex + 1, 1) == "\"")
                        {
                            EndIndex = line.IndexOf("\"", EndIndex + 2);
                        }

                        // A value still open at the end of the stream runs to its end.
                        if (EndIndex < 0 && streamReader.EndOfStream)
                        {
                            EndIndex = line.Length;
                        }

                        if (EndIndex < 0) // Means: This value is expect to expand on next lines 
                        {
                            isContinue = true;
                            // The stored value keeps the line break, and because isContinue is
                            // true the line is not shortened, so the next pass scans the joined
                            // text again from its opening quote.
                            line = line + Environment.NewLine + streamReader.ReadLine();
                        }
                        else
                        {
                            isContinue = false;
                            // The comma is searched from the closing quote, so for the text
                            // "a""b",c the quote scan stops at index 5, the value becomes a"b and
                            // the next pass sees c.
                            Index = line.IndexOf(",", EndIndex);

                            values.Add(((line.Substring(1, EndIndex >= 1 ? EndIndex - 1 : 0)).Replace("\"\"", "\"")));
                        }
                    }
                    else
                    {
                        isContinue = false;
                        Index = line.IndexOf(",");

                        values.Add((Index > -1 ? line.Substring(0, Index) : line));
                    }

                    if (!isContinue)
                    {
                        // A trailing comma ends the record with an empty value; "a,b," gives three
                        // values.
                        if (Index > -1 && Index == line.Length - 1)
                        {
                            values.Add(string.Empty);
                        }
                        line = Index > -1 ? line.Substring(Index + 1) : string.Empty;
                    }
                }

                // LineNumber counts records, not physical lines, since lines joined into a
                // multi-line value are read inside the inner loop.
                if (LineNumber == 0 && hasHeader != false) // That's for header line
                {
                    for (int i = 0; i < values.Count; i++)
                    {
                        table.Columns.Add(values[i]);
                    }
                }
                else
                {
                    table.Rows.Add(values.ToArray());
                }

                LineNumber++;
            }
            return table;
        }

        public static DataTable Parse(string path)
        {
            return Parse(path, false);
        }

        public static DataTable Parse(string path, bool hasHeader)
        {
            // The reader is disposed once the stream overload returns.
            using (StreamReader streamReader = File.OpenText(path))
            {
                return Parse(streamReader, hasHeader);
            }
        }
    }
}
