/*
 * Defines a two-setting options set (size display and debug output) on the GenericUILib Options
 * base, plus a static holder with the shared instance and a table of simulated-failure flags with
 * display names.
 */
using GenericUILib;
using System.Collections.Generic;

namespace TalnoLin
{
     public class SFBOptions : Options
     {
          /// <summary>
          /// Each setting is an index into defaultBoolOptions: slot 0 is SeeFullBytes and slot 1 is
          /// DebugOut, the same order LoadOptions and vWriteOptions use.
          /// </summary>
          public bool SeeFullBytes { get { return defaultBoolOptions[valueIndex[0]]; } }
          public bool DebugOut { get { return defaultBoolOptions[valueIndex[1]]; } }

          protected override int[] defaultIndex { get; } = { 0, 0 };
          protected override int[] max_index { get; } = { defaultBoolOptions.Length, defaultBoolOptions.Length };
          public override int ProtectionLevel { get { return 1; } }
          protected override string vName { get { return "SFB"; } }

          public override IEnumerable<LoadOptions> LoadOptions(int protectionLevel)
          {
               yield return new LoadOptions("Show Bytes: ", valueIndex[0], new string[] { "Abbreviated", "Full" });
               yield return new LoadOptions("Debug Out: ", valueIndex[1], new string[] { "Disabled", "Enabled" });
          }

          /// <summary>
          /// Only an array of exactly two values is used, and any other length changes nothing; a
          /// value at or above its max_index entry keeps the current setting, so with 7 out of
          /// range {1, 7} updates only the first.
          /// </summary>
          public override void vLoadSettingsFromFile(int[] options)
          {
               if (options.Length != 2)
                    return;
               for (int i = 0; i < 2; i++)
                    if (options[i] < max_index[i])
                         valueIndex[i] = options[i];
          }
          protected override string vWriteOptions()
          {
               return string.Format("{0},{1}", valueIndex[0], valueIndex[1]);
          }
     }

     public class SFBObjects
     {
          /// <summary>
          /// The single shared instance that StorageInfo and SFBFileInfo read SeeFullBytes from
          /// when formatting sizes.
          /// </summary>
          public static SFBOptions _SFBOptions = new SFBOptions();

          public static string[] choiceNames = new string[]
          {
               "No Starting Fack",
               "Wrong Packet",
               "Too Many Packets",
               "Bad Decode",
               "Bad Checksum",
               "Bad Write",
               "Finish Too Early",
               "No Fack",
               "Bad Connection",
          };

          /// <summary>
          /// Matches the nine entries of choiceNames and the nine flags below, which are listed in
          /// the same order.
          /// </summary>
          public const int simFailOptions = 9;
          /// <summary>
          /// Each member is a distinct bit, so several failures can be combined with | into one
          /// value.
          /// </summary>
          public enum simFailChoices
          {
               NoStartingFACK = 1 << 0,
               WrongPacket = 1 << 1,
               TooManyPackets = 1 << 2,
               BadDecode = 1 << 3,
               BadChecksum = 1 << 4,
               BadWrite = 1 << 5,
               FinishTooEarly = 1 << 6,
               NoFACK = 1 << 7,
               BadBluetooth = 1 << 8,
          }

     }
}
