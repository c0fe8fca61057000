/*
 * Parses one received line into its comma-separated fields and an ID tag that starts at the first
 * '$'.
 */
namespace TordeRia
{
    /// <summary>
    /// Data structure that stores information parsed from received messages
    /// </summary>
    public class TagData
    {
        public TagData(string msg)
        {
            Message = msg;

            var pos = msg.IndexOf('$');

            // The whole message is split on commas, whether or not a '$' is present.
            Tags = msg.Split(',');

            if (pos == -1)
            {
                IdTag = "";
                return;
            }

            IdTag = msg.Substring(pos);

            var commaPos = IdTag.IndexOf(',');
            var spacePos = IdTag.IndexOf(' ');

            // With neither a comma nor a space, the rest of the line is the tag, with trailing
            // whitespace such as a line ending trimmed.
            if (commaPos == -1 && spacePos == -1)
            {
                IdTag = IdTag.Trim();
                return;
            }

            // The tag keeps its '$' and ends at the earlier of the first space or comma: "AB
            // $GPS,1,2" gives "$GPS" and "$X 5,6" gives "$X".
            if (commaPos == -1 || (spacePos != -1 && spacePos < commaPos)) IdTag = IdTag.Substring(0, spacePos);
            else IdTag = IdTag.Substring(0, commaPos);
        }

        public string Message { get; protected set; }

        public string IdTag { get; protected set; }

        public string[] Tags { get; protected set; }
    }
}
