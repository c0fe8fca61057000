/*
 * Event data pairing an SFBState with a reason string, both set only by the constructor and
 * read-only to callers.
 */
using System;

namespace TorvaVo
{
    public class SFBEventArgs : EventArgs
    {
        public SFBState SFBEventState { get; private set; }
        public string Reason { get; private set; }
        public SFBEventArgs(SFBState state, string reason)
        {
            SFBEventState = state;
            Reason = reason;            
        }
    }

}
