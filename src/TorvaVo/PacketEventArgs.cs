/*
 * Event data that holds a byte array; the constructor stores the caller's array itself, not a
 * copy.
 */
using System;

namespace TorvaVo
{
    public class PacketEventArgs : EventArgs
    {
        public byte[] Bytes;
        public PacketEventArgs(byte[] bytes)
        {
            Bytes = bytes;
        }
    }
}
