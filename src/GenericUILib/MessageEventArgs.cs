/*
 * Carries one text message as the payload of an event.
 */
using System;

namespace GenericUILib
{
    public class MessageEventArgs : EventArgs
    {
        public string Message { get; }

        public MessageEventArgs(string message)
        {
            Message = message;
        }
    }
}
