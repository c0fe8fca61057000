/*
 * Maps each header name to a zero-based column position, given in the order the names arrive, and
 * looks headers up by name or by position. Both lookups return null when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace CSVParser
{
    public class CSVHeaders
    {
        public IEnumerable<string> Headers { get {
                // Ordering by index makes the names come out in column order.
                return _headers.OrderBy(x => x.HeaderIndex).Select(x => x.HeaderName);
            } }

        protected List<CSVHeader> _headers;

        public CSVHeader this[string headerName]
        {
            get
            {
                // With duplicate names, the first and lowest-index header wins, since the list is
                // filled in index order.
                return _headers.FirstOrDefault(x => x.HeaderName == headerName);
            }
        }

        public CSVHeader this[int index]
        {
            get
            {
                return _headers.FirstOrDefault(x => x.HeaderIndex == index);
            }
        }

        public CSVHeaders(string[] headers)
        {
            _headers = new List<CSVHeader>();

            for (int i = 0; i < headers.Length; ++i)
            {
                _headers.Add(new CSVHeader(headers[i], i));
            }
        }
    }

    public class CSVHeader
    {
        public string HeaderName;
        public int HeaderIndex;

        public CSVHeader(string headerName, int headerIndex)
        {
            this.HeaderName = headerName;
            this.HeaderIndex = headerIndex;
        }
    }
}
