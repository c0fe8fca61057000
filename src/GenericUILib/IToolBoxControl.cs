namespace GenericUILib
{
    /// <summary>
    /// The main control of a tool box tab. GeneralLib hands it every parsed device line, and the
    /// tab page passes it the connection state and the screen refresh.
    /// </summary>
    public interface IToolBoxControl
    {
        /// <summary>
        /// The clearance needed to see the tab: 0 for everyone, higher for developers.
        /// </summary>
        int IsForDeveloper { get; }
        void ManageTags(string id, string data, string[] tags);
        void ConnectionUI(bool comConnected, bool btConnected);
        void ConstantUIUpdate();
    }
}
