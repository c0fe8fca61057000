/*
 * Holds model objects built from string arrays whose fields start at index 3. StorageInfo reads
 * capacity figures and a path limit, SFBFileInfo reads a name, size and type code, and PacketInfo
 * holds a file name with its packets and checksums. Size text is produced by GetSizeString using
 * the shared SFBOptions.SeeFullBytes setting, so changing that option changes how later calls
 * format sizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UtilityFunctions;

namespace TalnoLin
{
     public class PacketInfo
     {
          public int packetTotal;
          public List<int> checkSum;
          public List<string> packets;
          public string fileName;

          /// <summary>
          /// The lists are kept by reference, so later changes by the caller show up here.
          /// </summary>
          public PacketInfo(string fileName, int packetTotal, List<string> packs, List<int> sums)
          {
               this.packetTotal = packetTotal;
               this.fileName = fileName;
               this.packets = packs;
               this.checkSum = sums;
          }
     }

     public class StorageInfo
     {
          private ulong _TotalSpace;
          private ulong _UsedSpace;
          private ulong _FreeSpace;
          public int MaxPathLength;

          public ulong TotalSpace { get { return _TotalSpace; } }
          public ulong UsedSpace { get { return _UsedSpace; } }
          public ulong FreeSpace { get { return _FreeSpace; } }

          /// <summary>
          /// Fields 3 to 6 hold total, used, free and the path limit. Any failure, such as a
          /// six-element array or a non-numeric value, resets all four to zero, even ones already
          /// parsed.
          /// </summary>
          public StorageInfo(string[] package)
          {
               try
               {
                    _TotalSpace = ulong.Parse(package[3]);
                    _UsedSpace = ulong.Parse(package[4]);
                    _FreeSpace = ulong.Parse(package[5]);
                    MaxPathLength = int.Parse(package[6]);
               }
               catch (Exception)
               {
                    _TotalSpace = 0;
                    _UsedSpace = 0;
                    _FreeSpace = 0;
                    MaxPathLength = 0;
               }
          }

          public StorageInfo()
          {
               _TotalSpace = 0;
               _UsedSpace = 0;
               _FreeSpace = 0;
               MaxPathLength = 0;
          }

          public string GetTotalSpace() { return _TotalSpace.GetSizeString(SFBObjects._SFBOptions.SeeFullBytes) + "B"; }
          public string GetUsedSpace() { return _UsedSpace.GetSizeString(SFBObjects._SFBOptions.SeeFullBytes) + "B"; }
          public string GetFreeSpace() { return FreeSpace.GetSizeString(SFBObjects._SFBOptions.SeeFullBytes) + "B"; }

          /// <summary>
          /// The test is strictly greater than, so a length equal to MaxPathLength passes; after a
          /// failed parse the limit is 0, and any positive length is too long.
          /// </summary>
          public bool IsTooLong(int length) { return length > MaxPathLength; }

          /// <summary>
          /// Moves bytes from free to used and leaves TotalSpace unchanged; for example, 100 used
          /// and 900 free with 50 added give 150 and 850.
          /// </summary>
          public void UseSpace(ulong bytesAdded)
          {
               _UsedSpace += bytesAdded;
               _FreeSpace -= bytesAdded;
          }
     }

     public class SFBFileInfo
     {
          public string _fileName;
          protected int _fileSize;
          protected int _type;

          public string FileName { get { return _fileName.Split('/').Last(); } }

          protected SFBFileInfo(string _fileName, int _fileSize, int _type)
          {
               this._fileName = _fileName;
               this._fileSize = _fileSize;
               this._type = _type;
          }

          /// <summary>
          /// The array constructor runs first and sets the bare name, then the directory is
          /// prefixed with exactly one slash: "/docs" or "/docs/" with "a.txt" both give
          /// "/docs/a.txt".
          /// </summary>
          public SFBFileInfo(string pathName, string[] fInfo)
               : this(fInfo)

          {
               if (pathName.EndsWith("/"))
                    _fileName = pathName + _fileName;
               else
                    _fileName = pathName + "/" + _fileName;
          }

          /// <summary>
          /// Fields 3 to 5 are name, size and type. A value that TryParse rejects becomes 0, while
          /// a short array throws and leaves the exception message as the file name.
          /// </summary>
          public SFBFileInfo(string[] finfo)
          {
               try
               {
                    _fileName = finfo[3];
                    int.TryParse(finfo[4], out _fileSize);
                    int.TryParse(finfo[5], out _type);
               }
               catch (Exception e)
               {
                    _fileName = e.Message;
                    _fileSize = 0;
                    _type = 0;
               }
          }

          public string GetFullFileName() { return _fileName; }

          public int FileBytes() { return _fileSize; }
          /// <summary>
          /// Type code 5 gives the formatted size, 3 gives N/A, and any other code gives an empty
          /// string; FileType uses the same codes.
          /// </summary>
          public string FileSize
          {
               get
               {
                    string retVal = "";
                    if (_type == 5)
                         retVal = GetFileSizeAsString();
                    else if (_type == 3)
                         retVal = "N/A";

                    return retVal;
               }
          }
          public string FileType
          {
               get
               {
                    string retVal = "";
                    switch (_type)
                    {
                         case 3:
                              retVal = "DIRECTORY";
                              break;
                         case 5:
                              retVal = "FILE";
                              break;
                    }
                    return retVal;
               }
          }
          private int NumericFileSize() { return _fileSize; }
          private string GetFileSizeAsString() { return ((ulong)_fileSize).GetSizeString(SFBObjects._SFBOptions.SeeFullBytes) + "B"; }

          public override string ToString() { return _fileName.Split('/').Last(); }

          /// <summary>
          /// Every instance returns the same hash, which stays consistent with Equals because equal
          /// paths always share it.
          /// </summary>
          public override int GetHashCode() { return 10; }

          /// <summary>
          /// Compares the full path rather than FileName, so the same name in two directories is
          /// not equal.
          /// </summary>
          public override bool Equals(object obj)
          {
               SFBFileInfo other = obj as SFBFileInfo;
               if (other == null)
                    return false;
               return this._fileName.Equals(other._fileName);
          }
    }
}
