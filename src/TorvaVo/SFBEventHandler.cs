/*
 * Delegates for SFBState events and byte-packet events, each taking a sender plus the matching
 * event data.
 */
namespace TorvaVo
{
    public delegate void SFBEventHandler(object sender, SFBEventArgs e);
    public delegate void SFBPacketEventHandler(object sender, PacketEventArgs e);
}
