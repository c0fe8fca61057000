using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CSVParser
{
    public class CSVReader
    {

        public event Action<string[]> HeadersSet;
        
        protected Func<List<string>, int, string[]> _LineTooShort;

        protected Func<List<string>, int, string[]> _LineTooLong;
        
        protected Func<string, string> _InvalidCell;

        protected Func<string, int, string> _CellFormat;

        public Func<string, int, string> CellFormat
        {
            set
            {
                if (value == null)
                {
                    _CellFormat = NoFormat;
                    return;
                }
                _CellFormat = value;
            }
        }

        public Func<List<string>, int, string[]> LineTooLong
        {
            set
            {
                if (value == null)
                {
                    _LineTooLong = TagLengthError;
                    return;
                }
                _LineTooLong = value;
            }
        }

        public Func<List<string>, int, string[]> LineTooShort 
        { 
            set
            {
                if (value == null)
                {
                    _LineTooShort = TagLengthError;
                    return;
                }
                _LineTooShort = value;
            }
        }

        public CSVReader()
        {
            _CellFormat = NoFormat;
            _LineTooLong = TagLengthError;
            _LineTooShort = TagLengthError;
        }


        public CSVCollection ParseFile(string filename)
        {

            if (!System.IO.File.Exists(filename))
            {
                throw new System.IO.FileNotFoundException($"File \"{filename}\" does not exist.");
            }


            /*
            OPEN PARSING ROUTINE
            
            Read Characters:
            
                If character is comma:
                    If cell is open:
                        Ignore comma if current quotes are odd.
                        Else end cell
                    else
                        end cell
                
                IF character is quotes:
                    If quotes is at the start of a cell:
                        Open cell that ignores the next comma and expects quotes at end of cell.
                        Increment Quote counter
                    else:
                        Add quotes to the end of the cell.
                        Increment Quote Counter

                Any other character:
                    Add to the current cell.
            */

            // Disposed on every way out, so a file that fails to parse is not left open.
            using var csvReader = new System.IO.StreamReader(filename, System.Text.Encoding.UTF8);
            // The first line is always the header row and is split on plain commas, so quoted
            // header names that contain commas are split apart.
            var headers = csvReader.ReadLine()?.Split(',') ?? new string[0];
            // A single-column or empty file has no commas in its header and is rejected here.
            if (headers.Length < 2)
            {
                throw new System.ArgumentException($"File \"{filename}\" is not csv, no commas found.");
             }

            HeadersSet?.Invoke(headers);

            // Header names are stored with surrounding quotes and spaces trimmed, but HeadersSet
            // receives them untrimmed.
            var data = new CSVCollection(headers.Select(h => h.Trim('\"',' ')).ToArray());

            // ParseData consumes every remaining line; rows become available only after the whole
            // file is read.
            ParseData(data, csvReader);

            
            csvReader.Close();
            return data;
        }

        void ParseData(CSVCollection data, System.IO.StreamReader csvReader)
        {
            List<string> tags = new List<string>();
            string tag = "";
            int quotes = 0;
            bool cellOpen = false;
            char lastChar = ' ';
            while (!csvReader.EndOfStream)
            {
                var line = csvReader.ReadLine();

                for (int i = 0; i < line.Length; ++i)
                {
                    char chr = line[i];

                    if (cellOpen)
                    {
                        // An even quote count means any opening quote has been closed, so a comma
                        // ends the cell; an odd count keeps it as text.
                        if (quotes % 2 == 0 && chr == ',')
                        {
                            CloseTagInAList();
                        }

                        else if (chr == '\"')
                        {
                            // A quote preceded by a backslash or slash is kept as text and does
                            // not change the quote count.
                            if (lastChar != '\\' && lastChar != '/')
                                ++quotes;
                            tag += chr.ToString();
                        }

                        else
                        {
                            tag += chr.ToString();
                        }
                        lastChar = chr;
                    }
                    else
                    {
                        // lastChar is set for every character, so the escape check compares a quote
                        // against the character just before it.
                        lastChar = chr;
                        if (chr == ',')
                        {
                            CloseTagInAList();
                            continue;
                        }

                        // A cell that starts with a quote begins with an odd count, so its commas
                        // stay inside the cell until the closing quote.
                        if (chr == '\"')
                        {
                            quotes = 1;
                        }
                        else quotes = 0;

                        // Surrounding quotes stay in the cell text; only _CellFormat can strip
                        // them.
                        tag = $"{chr}";
                        cellOpen = true;
                        continue;
                    }
                }
                // With balanced quotes the line ends the row; otherwise the row continues on the
                // next line with a line break added to the cell.
                if (quotes % 2 == 0)
                {
                    CloseTagInAList();
                    CloseLineInList();
                }
                else
                {
                    //If no terminating character exists, append the end of the line and continue tracking data.
                    tag += "\r\n";
                }
            }

            // Reaching the end of the file inside an open cell means a quote was never closed.
            if (cellOpen)
            {
                throw new ArgumentException("Error: Uneven quotes found! Last tracked tag:" + tag);
            }

            void CloseTagInAList()
            {
                // The cell's column position is passed to the formatter, for example 0 for the
                // first cell in the row.
                tags.Add(_CellFormat(tag, tags.Count));
                tag = "";
                cellOpen = false;
            }

            void CloseLineInList()
            {
                // Rows whose cell count differs from the header count go through the caller's
                // rule, which must return exactly HeaderCount cells or AddRow throws.
                if (tags.Count < data.HeaderCount)
                {
                    data.AddRow(_LineTooShort(tags, data.HeaderCount));
                }
                else if (tags.Count > data.HeaderCount)
                {
                    data.AddRow(_LineTooLong(tags, data.HeaderCount));
                }
                else
                {
                    data.AddRow(tags.ToArray());
                }
                // tags is reused for every row, so a length rule must not keep the list it was
                // given.
                tags.Clear();
            }

        }

        string NoFormat(string tag, int index)
        {
            return tag;
        }

        /// <summary>
        /// Default length rule: any row that is too short or too long stops parsing.
        /// </summary>
        string[] TagLengthError(List<string> tags, int headerLength)
        {
            throw new ArgumentException($"Error: Cannot parse CSV file, row has too {(tags.Count < headerLength ? "few" : "many")} cells. Got: {tags.Count}, Expected {headerLength}. Thrown at Line: {string.Join(",", tags)}");
        }

        /// <summary>
        /// Usable as LineTooShort: appends empty cells until the row matches the header count, for
        /// example 3 cells with 5 headers gives 5.
        /// </summary>
        public static string[] PadTags(List<string> tags, int headerLength)
        {
            while (tags.Count < headerLength) { tags.Add(""); };
            return tags.ToArray();
        }

    }
}
