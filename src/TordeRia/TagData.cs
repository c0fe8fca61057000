namespace TordeRia
{
    /// <summary>
    /// Data structure that stores information parsed from received messages
    /// </summary>
    public class TagData
    {
        /// <summary>
        /// IdTag runs from the first '$' up to the next comma or space. For "A,$GP12 x,5" it gives
        /// IdTag "$GP12" and Tags ["A", "$GP12 x", "5"]. Without '$', IdTag is "".
        /// </summary>
        public TagData(string msg)
        {
            Message = msg;

            var pos = msg.IndexOf('$');

            Tags = msg.Split(',');

            if (pos == -1)
            {
                IdTag = "";
                return;
            }

            IdTag = msg.Substring(pos);

            var pos2 = IdTag.IndexOf(',');
            var pos3 = IdTag.IndexOf(' ');

            if (pos2 == -1 && pos3 == -1)
            {
                IdTag = IdTag.Trim();
                return;
            }

            if (pos2 == -1 || (pos3 != -1 && pos3 < pos2)) IdTag = IdTag.Substring(0, pos3);
            else IdTag = IdTag.Substring(0, pos2);
        }

        public string Message { get; protected set; }

        public string IdTag { get; protected set; }

        public string[] Tags { get; protected set; }
    }
}
