// Stands in for the GNSS/CAN device: its SFB file protocol ($SFB,<fs>,<CMD>,...). Each --fs folder
// is one file system, named after the folder, served from the folder's real contents: listings,
// storage figures, delete, rename, and files sent and received in numbered base64 packets whose
// checksum is the sum of their bytes mod 256.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DeviceStandIn
{
    public class Sfb
    {
        private const int PacketBytes = 336;
        private const int MaxPathLength = 128;
        private const ulong DefaultCapacity = 16 * 1024 * 1024;

        private readonly Dictionary<string, string> _roots = new Dictionary<string, string>();
        private readonly ulong _capacity;

        // The one transfer in progress: a file being received (SFR) or the packets of a file
        // being sent (SFS, SFFS).
        private string _uploadPath;
        private List<byte> _uploaded;
        private int _nextPacket;
        private List<byte[]> _packets;

        /// <summary>
        /// Serves the folders as file systems; the description's fs_capacity (bytes) sets each
        /// one's size.
        /// </summary>
        public Sfb(Device device, IEnumerable<string> folders)
        {
            foreach (var folder in folders)
                _roots[Path.GetFileName(folder.TrimEnd('/'))] = folder.TrimEnd('/');
            _capacity = ulong.TryParse(device.Get("fs_capacity"), out ulong capacity) ? capacity : DefaultCapacity;
            device.Handlers["$SFB"] = Handle;
        }

        private void Handle(Link link, string[] tags)
        {
            var f = tags.Select(t => t.Trim()).ToArray();
            if (f.Length == 2 && f[1] == "FAST?")
            {
                link.Reply("$SFB,SUPPORTS_FAST");
                return;
            }
            if (f.Length == 2 && f[1] == "?")
            {
                link.Reply("$SFB,?," + string.Join(",", _roots.Keys));
                return;
            }
            if (f.Length < 3) return;

            string fs = f[1];
            Action<string> reply = text => link.Reply($"$SFB,{fs},{text}");
            if (!_roots.TryGetValue(fs, out string root))
            {
                reply("ERR,No such file system");
                return;
            }

            lock (this)
            {
                try
                {
                    Command(link, fs, root, f, reply);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is FormatException || e is IndexOutOfRangeException)
                {
                    reply(f[2] == "SFR" || f[2] == "PKT" ? "ERR,File Transfer Failed" : "ERR," + e.Message.Replace(',', ' '));
                }
            }
        }

        private void Command(Link link, string fs, string root, string[] f, Action<string> reply)
        {
            string path = f.Length > 3 ? Resolve(root, f[3]) : root;
            switch (f[2])
            {
                case "GFS":
                    if (!Directory.Exists(path))
                    {
                        reply("ERR,No such directory");
                        break;
                    }
                    foreach (var dir in Directory.GetDirectories(path))
                        reply($"FINFO,{Path.GetFileName(dir)},0,3");
                    foreach (var file in Directory.GetFiles(path))
                        reply($"FINFO,{Path.GetFileName(file)},{new FileInfo(file).Length},5");
                    reply("DONE");
                    break;
                case "GSI":
                    ulong used = (ulong)new DirectoryInfo(root).GetFiles("*", SearchOption.AllDirectories).Sum(i => i.Length);
                    reply($"SINFO,{_capacity},{used},{(used < _capacity ? _capacity - used : 0)},{MaxPathLength}");
                    break;
                case "DEL":
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                        reply("DONE");
                    }
                    else if (Directory.Exists(path) && path != root)
                    {
                        // A folder goes with everything in it, each deleted item reported.
                        reply("DIRDEL,START");
                        DeleteTree(root, path, reply);
                        reply("DIRDEL,DONE");
                    }
                    else
                    {
                        reply("ERR,No such file or directory");
                    }
                    break;
                case "NAME":
                    string newPath = Resolve(root, f[4]);
                    if (File.Exists(newPath) || Directory.Exists(newPath))
                    {
                        reply("ERR,Name already in use");
                    }
                    else if (!File.Exists(path) && (!Directory.Exists(path) || path == root))
                    {
                        reply("ERR,No such file or directory");
                    }
                    else
                    {
                        if (File.Exists(path)) File.Move(path, newPath);
                        else Directory.Move(path, newPath);
                        reply("DONE");
                    }
                    break;
                case "RIF":
                    // A folder on the PC holds no invalid files, so there is nothing to remove.
                    reply("DONE");
                    break;
                case "SFR":
                    if (Directory.Exists(path) || !Directory.Exists(Path.GetDirectoryName(path)))
                    {
                        reply("ERR,File Transfer Failed");
                        break;
                    }
                    _uploadPath = path;
                    _uploaded = new List<byte>();
                    _nextPacket = 1;
                    reply("FACK,0");
                    break;
                case "PKT":
                    if (_uploadPath == null) break;
                    int number = int.Parse(f[3]), total = int.Parse(f[4]);
                    if (number != _nextPacket)
                    {
                        reply($"WPKT,{number},{_nextPacket}");
                        break;
                    }
                    byte[] data;
                    try
                    {
                        data = Convert.FromBase64String(f[5]);
                    }
                    catch (FormatException)
                    {
                        reply($"BPKT,{number},Not base64");
                        break;
                    }
                    if (CheckSum(data) != int.Parse(f[6]))
                    {
                        reply($"BPKT,{number},Bad checksum");
                        break;
                    }
                    _uploaded.AddRange(data);
                    _nextPacket++;
                    if (number < total)
                    {
                        reply("FACK," + number);
                        break;
                    }
                    File.WriteAllBytes(_uploadPath, _uploaded.ToArray());
                    Console.WriteLine($"    {fs}: received {_uploaded.Count} bytes into {_uploadPath}");
                    _uploadPath = null;
                    reply("DONE");
                    break;
                case "SFS":
                case "SFFS":
                    if (!File.Exists(path))
                    {
                        reply("ERR,No such file");
                        break;
                    }
                    // The host asks for the first <bytes> bytes (all of them for a whole file).
                    byte[] content = File.ReadAllBytes(path);
                    content = content.Take(Math.Min(content.Length, f.Length > 4 ? int.Parse(f[4]) : content.Length)).ToArray();
                    _packets = new List<byte[]>();
                    for (int offset = 0; offset == 0 || offset < content.Length; offset += PacketBytes)
                        _packets.Add(content.Skip(offset).Take(PacketBytes).ToArray());
                    Console.WriteLine($"    {fs}: sending {content.Length} bytes of {path} in {_packets.Count} packets");
                    if (f[2] == "SFS")
                    {
                        SendPacket(link, fs, "PKT", 1);
                        break;
                    }
                    // The quick stream sends every packet at once; the host then asks for those it missed.
                    for (int i = 1; i <= _packets.Count; i++)
                        SendPacket(link, fs, "SPKT", i);
                    reply("LDONE");
                    break;
                case "FACK":
                    // FACK,<n>: packet n of SFS arrived; after the last one the file is done.
                    if (_packets == null) break;
                    int acked = int.Parse(f[3]);
                    if (acked < _packets.Count)
                    {
                        SendPacket(link, fs, "PKT", acked + 1);
                        break;
                    }
                    _packets = null;
                    reply("DONE");
                    break;
                case "BPKT":
                    if (_packets != null) SendPacket(link, fs, "PKT", int.Parse(f[3]));
                    break;
                case "RSD":
                    if (_packets == null) break;
                    foreach (var wanted in f.Skip(3))
                        SendPacket(link, fs, "SPKT", int.Parse(wanted));
                    reply("LDONE");
                    break;
                case "FFSDONE":
                    _packets = null;
                    reply("DONE");
                    break;
                case "CCL":
                case "DELCCL":
                    Console.WriteLine($"    {fs}: transfer cancelled");
                    _packets = null;
                    _uploadPath = null;
                    break;
            }
        }

        /// <summary>Packet n (from 1) of the file being sent, unprinted: $SFB,fs,PKT|SPKT,n,total,base64,checksum.</summary>
        private void SendPacket(Link link, string fs, string tag, int number)
        {
            if (number < 1 || number > _packets.Count) return;
            byte[] data = _packets[number - 1];
            link.Write($"$SFB,{fs},{tag},{number},{_packets.Count},{Convert.ToBase64String(data)},{CheckSum(data)}");
        }

        private static int CheckSum(byte[] data) => data.Sum(b => b) % 256;

        /// <summary>
        /// A device path ("/a/b", "a/b", "//a", "..") inside the file system's folder: empty and
        /// "." parts are skipped and ".." goes up, never above the root.
        /// </summary>
        private static string Resolve(string root, string devicePath)
        {
            var parts = new List<string>();
            foreach (var part in devicePath.Split('/'))
            {
                if (part == "..")
                {
                    if (parts.Count > 0) parts.RemoveAt(parts.Count - 1);
                }
                else if (part != "" && part != ".")
                {
                    parts.Add(part);
                }
            }
            return parts.Count == 0 ? root : Path.Combine(root, Path.Combine(parts.ToArray()));
        }

        private static void DeleteTree(string root, string dir, Action<string> reply)
        {
            foreach (var sub in Directory.GetDirectories(dir))
                DeleteTree(root, sub, reply);
            foreach (var file in Directory.GetFiles(dir))
            {
                File.Delete(file);
                reply("DIRDEL,DEL," + file.Substring(root.Length));
            }
            Directory.Delete(dir);
            reply("DIRDEL,DEL," + dir.Substring(root.Length));
        }
    }
}
