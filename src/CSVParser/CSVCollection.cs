/*
 * Stores parsed CSV content as a header table plus one string array per data row, each exactly as
 * long as the header list. AddRow enforces that length. Callers then read cells by header name and
 * row, get whole rows wrapped as CSVRow on demand, or get the raw arrays. Column positions come
 * from the CSVHeaders instance that each CSVRow shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CSVParser
{
    public class CSVCollection
    {
        public int this[string headerName]
        {
            get
            {
                return _headers[headerName].HeaderIndex;
            }
        }

        public CSVRow this[int row]
        {
            get
            {
                return new CSVRow(_headers, _dataList[row]);
            }
        }

        /// <summary>
        /// An out-of-range row or an unknown header name gives an empty string instead of an
        /// exception.
        /// </summary>
        public string this[string headerName, int row]
        {
            get
            {
                if (row < 0 || row >= _dataList.Count)
                {
                    return string.Empty;
                }
                var header = _headers[headerName];
                if (header is null)
                {
                    return string.Empty;
                }
                return _dataList[row][header.HeaderIndex];
            }
        }

        public IEnumerable<CSVRow> Rows
        {
            get
            {
                for (int i = 0; i < _dataList.Count; ++i)
                {
                    yield return this[i];
                }
            }
        }

        /// <summary>
        /// Yields the stored arrays themselves, so changing them changes the collection.
        /// </summary>
        public IEnumerable<string[]> Lines
        {
            get
            {
                foreach (var line in _dataList)
                {
                    yield return line;
                }
            }
        }

        public int DataLength { get { return _dataList.Count; } }

        /// <summary>
        /// Set once from the constructor's headers, while AddRow recounts the header list on each
        /// call.
        /// </summary>
        public int HeaderCount { get; private set; }

        public IEnumerable<string> Headers { get { return _headers.Headers; } }

        protected CSVHeaders _headers;

        protected List<string[]> _dataList = new List<string[]>();

        public CSVCollection(string[] headers)
        {
            _headers = new CSVHeaders(headers);
            HeaderCount = _headers.Headers.Count();
        }

        public void AddRow(string[] data)
        {
            if (data.Length != _headers.Headers.Count())
            {
                throw new ArgumentException($"Header Length ({_headers.Headers.Count()}) must equal Data Length ({data.Length})");
            }
            _dataList.Add(data);
        }

    }
}
