/*
 * Reads a plain-text data dictionary export into one string dictionary per entry, then turns each
 * entry into DataDictionaryIds objects. ParseFile must run before GetDDIDs, which reads what
 * ParseFile left in DataValues; each ParseFile call clears earlier results first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PCANToolbox
{
    public class DDIDReader
    {
        /// <summary>
        /// One dictionary per entry, keyed by the trimmed text before the first colon of each line.
        /// </summary>
        public List<Dictionary<String, String>> DataValues;
        public DDIDReader()
        {
            DataValues = new List<Dictionary<string, string>>();
        }

        public void ParseFile(string filename)
        {
            DataValues.Clear();
            StreamReader reader = new StreamReader(filename);
            Dictionary<string, string> values = null;
            string lastKey = "NA";

            using (reader)
            while (!reader.EndOfStream)
            {
                var line = reader.ReadLine();

                // A line starting "DD Entity:" opens a new entry, and lines before the first such
                // line are skipped. The opening line then falls through and is stored under the
                // key DD Entity.
                if(line.StartsWith("DD Entity:"))
                {
                    values = new Dictionary<string, string>();
                    DataValues.Add(values);
                }else if (values == null)
                {
                    continue;
                }

               
                if (line.Contains(":"))
                {
                    lastKey = line.Split(':')[0].Trim();
                    try
                    {
                        // With more than one colon, the value keeps everything after the first
                        // colon; otherwise it is the text after the colon. Values are stored
                        // untrimmed.
                        if (line.Split(':').Count() > 2)
                            values.Add(lastKey, line.Substring(line.IndexOf(':') + 1));
                        else
                            values.Add(lastKey, line.Split(':')[1]);
                    }catch(ArgumentException)
                    {
                        // A repeated key in one entry makes Add throw; the later value replaces
                        // the earlier one and the duplicate is logged.
                        values[lastKey] = (line.Split(':')[1]);
                        Console.WriteLine($"DDID: {values["DD Entity"]} had duplicate '{lastKey}'");
                    }
                }else
                {
                    // A line without a colon continues the previous key's value, joined with CRLF.
                    values[lastKey] = values[lastKey] + "\r\n" + line;
                }
            }


        }

        /// <summary>
        /// Entries are read, and errors thrown, only as the result is enumerated. Each entry needs
        /// every field used below, or the indexer throws KeyNotFoundException.
        /// </summary>
        public IEnumerable<DataDictionaryIds> GetDDIDs()
        {
            foreach (Dictionary<string, string> data in DataValues)
            {
                // figure out the id range
                string[] tags = data["DD Entity"].Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                // An entity needs an id and at least one more token.
                if (tags.Length < 2)
                    throw new FormatException("DDID Reader: Invalid DD Entity");

                uint startId;
                if (!uint.TryParse(tags[0], out startId))
                    throw new FormatException("DDID Reader: Invalid DD Entity");

                uint endIdNum;
                // If the second token is numeric, the entry covers an inclusive id range and the
                // name starts at the third token: "5 7 Foo Bar" yields ids 5, 6 and 7 named Foo
                // Bar. Otherwise "5 Foo Bar" yields only id 5.
                if (uint.TryParse(tags[1], out endIdNum))
                {
                    // we know the end id num
                    for (uint i = startId; i <= endIdNum; i++)
                    {
                        DataDictionaryIds ddid = new DataDictionaryIds(i, string.Join(" ", tags.Skip(2).ToArray()), data["Definition"], data["Comment"], data["Typically used by Device Classes"], data["Unit"], data["Resolution"], data["SAE SPN"], data["CANBus Range"], data["Display Range"], data["Attachments"]);
                        yield return ddid;
                    }
                }
                else
                {
                    DataDictionaryIds ddid = new DataDictionaryIds(startId, string.Join(" ", tags.Skip(1).ToArray()), data["Definition"], data["Comment"], data["Typically used by Device Classes"], data["Unit"], data["Resolution"], data["SAE SPN"], data["CANBus Range"], data["Display Range"], data["Attachments"]);
                    yield return ddid;
                }
            }

        }
    }
}
