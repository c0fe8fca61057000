/*
 * Presents one data row as a list of CSVData cells, each pairing the value with its column name
 * and position taken from the shared CSVHeaders. Cells are found by position or by name, and a
 * missing column yields an empty string rather than an exception.
 */
using System.Collections.Generic;
using System.Linq;

namespace CSVParser
{
    public class CSVRow
    {
        public IEnumerable<CSVData> Data 
        { 
            get
            {
                foreach (var data in RowData)
                {
                    yield return data;
                }
            }
        }

        public string this[int index]
        {
            get
            {
                var data = RowData.FirstOrDefault(d => d.ColumnIndex == index);

                return (data is null) ? string.Empty : data.Data; 
            }
        }

        public string this[string columnName]
        {
            get
            {
                // If two columns share a name, the first one in column order is returned.
                var data = RowData.FirstOrDefault(x => x.ColumnName == columnName);

                return (data is null) ? string.Empty : data.Data;
            }
        }

        protected List<CSVData> RowData = new List<CSVData>();

        public CSVRow(CSVHeaders headers, string[] data)
        {
            // Cell i takes its name from header i, so the data array is read in column order.
            for (int i = 0; i < data.Length; ++i)
            {
                RowData.Add(new CSVData(headers[i].HeaderName, i, data[i]));
            }
        }
    }

    public class CSVData
    {
        public string ColumnName;
        public int ColumnIndex;
        public string Data;

        public CSVData(string columnName, int columnIndex, string data)
        {
            this.ColumnName = columnName;
            this.ColumnIndex = columnIndex;
            this.Data = data;
        }
    }

}
