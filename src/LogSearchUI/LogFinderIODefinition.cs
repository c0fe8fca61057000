using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Text;
using System.Text.RegularExpressions;

using GenericUILib;
using GardatixLoggerUILib;

namespace LogSearchUI
{
    /// <summary>
    /// Turns incoming packets into complete lines and decides when to stop downloading. Subclasses
    /// define the stop rule through VShouldStop and VReset.
    /// </summary>
    abstract class StopAt
    {
        protected abstract void VReset();

        protected abstract bool VShouldStop(byte[] input);

        protected ConcurrentQueue<string> wholeTags = new ConcurrentQueue<string>();

        public string unparsed = "";
        protected int StopPosition;
        // Keeps the bytes of a character split across packets until the rest of it comes.
        Decoder decoder = Encoding.UTF8.GetDecoder();

        public StopAt(int StopPoint)
        {
            StopPosition = StopPoint;
            // Reset calls the abstract VReset from the base constructor, before the subclass
            // constructor body has run.
            Reset();
        }

        public void Reset()
        {
            // A fresh queue replaces the old one rather than draining it, so lines left from the
            // previous file are discarded.
            wholeTags = new ConcurrentQueue<string>();
            unparsed = "";
            decoder.Reset();
            VReset();
        }
        protected virtual void Enqueue(string tag)
        {
            wholeTags.Enqueue(tag);
        }

        public bool TryDequeue(out string output)
        {
            return wholeTags.TryDequeue(out output);
        }

        public bool ShouldStop(byte[] input)
        {
            ParseStrings(input);
            return VShouldStop(input);
        }

        /// <summary>
        /// The time from start to next; a next before start wrapped past midnight and counts from
        /// the day after, so 23:59:50 to 00:00:20 is 30 seconds.
        /// </summary>
        protected static TimeSpan Elapsed(TimeSpan start, TimeSpan next)
        {
            return (next < start ? next.Add(TimeSpan.FromDays(1)) : next).Subtract(start);
        }

        protected int ParseStrings(byte[] input)
        {
            // Leftover text from the last packet is joined with the new one, so a line split
            // across packets is rebuilt. A multi-byte UTF-8 character split across packets is
            // decoded once its last byte has come.
            char[] chars = new char[decoder.GetCharCount(input, 0, input.Length)];
            decoder.GetChars(input, 0, input.Length, chars, 0);
            string partialLine = unparsed + new string(chars);
            int index = partialLine.IndexOf("\r\n");
            int lineCount = 0;
            while (index != -1)
            {
                lineCount++;
                Enqueue(partialLine.Substring(0, index));
                // The two-character CRLF is skipped. For "a\r\nb", this enqueues "a" and keeps "b"
                // as unparsed.
                partialLine = partialLine.Substring(index + 2);
                index = partialLine.IndexOf("\r\n");
            }

            // Text after the last CRLF waits for the next packet. A final line with no CRLF is
            // never enqueued.
            unparsed = partialLine;

            return lineCount;
        }
    }

    class StopAtBytes : StopAt
    {

        int GrabbedBytes;
        int LineBytes;

        public StopAtBytes(int StopPoint) : base(StopPoint)
        {

        }

        protected override void Enqueue(string tag)
        {
            // Only lines that end, with their CRLF, within the limit are queued for the search.
            LineBytes += Encoding.UTF8.GetByteCount(tag) + 2;
            if (LineBytes <= StopPosition)
            {
                base.Enqueue(tag);
            }
        }

        protected override void VReset()
        {
            GrabbedBytes = 0;
            LineBytes = 0;
        }

        protected override bool VShouldStop(byte[] input)
        {
            // The whole packet is counted, so the download can overshoot the limit by up to one
            // packet. With a limit of 1000 and packets of 600 bytes, it stops at 1200.
            GrabbedBytes += input.Length;
            return GrabbedBytes >= StopPosition;
        }
    }

    class StopAtLines : StopAt
    {
        int GrabbedLines;
        public StopAtLines(int StopPoint) : base(StopPoint)
        {

        }

        protected override void Enqueue(string tag)
        {
            // The count is taken in Enqueue, so it already includes the lines from the packet
            // being tested. Lines past the limit are not queued.
            if (++GrabbedLines <= StopPosition)
            {
                base.Enqueue(tag);
            }
        }
        protected override void VReset()
        {
            GrabbedLines = 0;
        }

        protected override bool VShouldStop(byte[] input)
        {
            return GrabbedLines >= StopPosition;
        }
    }

    class StopAtSeconds : StopAt
    {
        TimeSpan span = TimeSpan.Zero;
        bool StopSecondsPassed;
        public StopAtSeconds(int StopPoint) : base(StopPoint)
        {

        }

        protected override void Enqueue(string tag)
        {
            // Lines after the timestamp that reached the limit are not queued.
            if (StopSecondsPassed)
            {
                return;
            }
            base.Enqueue(tag);
            // Only $TSB timestamp lines move the clock. All lines are still enqueued first.
            if (tag.Trim().StartsWith("$TSB"))
            {
                Regex regex = new Regex(@"\$TSB,(?<Hour>\d+):(?<Min>\d+):(?<Sec>\d+)");
                Match match = regex.Match(tag);
                if (match.Success)
                {
                    TimeSpan next = new TimeSpan(int.Parse(match.Groups["Hour"].Value), int.Parse(match.Groups["Min"].Value), int.Parse(match.Groups["Sec"].Value));
                    // The first timestamp becomes the baseline. A timestamp of exactly 00:00:00
                    // also reads as "no baseline," so the next timestamp replaces it instead of
                    // being measured.
                    if (span == TimeSpan.Zero)
                    {
                        span = next;
                    }
                    else
                    {
                        // Elapsed time is measured from the first timestamp. For example, 12:00:00
                        // to 12:00:30 with a limit of 30 stops, and so does 23:59:50 to 00:00:20.
                        StopSecondsPassed = Elapsed(span, next).TotalSeconds >= StopPosition;
                    }
                }
            }
        }
        protected override void VReset()
        {
            span = TimeSpan.Zero;
            StopSecondsPassed = false;
        }

        protected override bool VShouldStop(byte[] input)
        {
            return StopSecondsPassed;
        }
    }

    class StopAtMinutes : StopAt
    {
        TimeSpan span = TimeSpan.Zero;
        bool StopSecondsPassed;
        public StopAtMinutes(int StopPoint) : base(StopPoint)
        {

        }

        protected override void Enqueue(string tag)
        {
            if (StopSecondsPassed)
            {
                return;
            }
            base.Enqueue(tag);
            if (tag.Trim().StartsWith("$TSB"))
            {
                Regex regex = new Regex(@"\$TSB,(?<Hour>\d+):(?<Min>\d+):(?<Sec>\d+)");
                Match match = regex.Match(tag);
                if (match.Success)
                {
                    TimeSpan next = new TimeSpan(int.Parse(match.Groups["Hour"].Value), int.Parse(match.Groups["Min"].Value), int.Parse(match.Groups["Sec"].Value));
                    if (span == TimeSpan.Zero)
                    {
                        span = next;
                    }
                    else
                    {
                        // Same as the seconds version, but compared in whole minutes. For example,
                        // 12:00:00 to 12:05:00 is 5.0 minutes, which meets a limit of 5.
                        StopSecondsPassed = Elapsed(span, next).TotalMinutes >= StopPosition;
                    }
                }
            }
        }
        protected override void VReset()
        {
            span = TimeSpan.Zero;
            StopSecondsPassed = false;
        }

        protected override bool VShouldStop(byte[] input)
        {
            return StopSecondsPassed;
        }

    }

    class StopAfterFile : StopAt
    {
        /// <summary>
        /// Never stops early. The whole file is read.
        /// </summary>
        public StopAfterFile() : base(0)
        {
        }

        protected override void VReset()
        {

        }

        protected override bool VShouldStop(byte[] input)
        {
            return false;
        }
    }
    abstract class SearchLine
    {
        public abstract bool LineFound(string line);
        public bool SearchSuccess { get; protected set; }

        /// <summary>
        /// The file's matching lines, each with its line number.
        /// </summary>
        public List<string> FoundLines { get; } = new List<string>();

        /// <summary>
        /// Called before each file is searched.
        /// </summary>
        public abstract void Reset();
    }

    abstract class SearchTime : SearchLine
    {
        public DateTime DateTime;
    }

    /// <summary>
    /// A file succeeds when one of its lines matches. With all occurrences every matching line of
    /// the file is kept; otherwise the first one ends the file.
    /// </summary>
    class SearchContains : SearchLine
    {
        readonly Func<string, bool> Matches;
        readonly bool AllOccurrences;
        int LineNumber;

        public SearchContains(Func<string, bool> matches, bool allOccurrences)
        {
            Matches = matches;
            AllOccurrences = allOccurrences;
        }

        public override bool LineFound(string line)
        {
            LineNumber++;
            if (!Matches(line))
            {
                return false;
            }
            FoundLines.Add(LineNumber + ": " + line);
            SearchSuccess = true;
            return !AllOccurrences;
        }

        public override void Reset()
        {
            LineNumber = 0;
            FoundLines.Clear();
            SearchSuccess = false;
        }
    }

    /// <summary>
    /// A file succeeds when none of its lines matches; the first matching line ends the file.
    /// </summary>
    class SearchExcludes : SearchLine
    {
        readonly Func<string, bool> Matches;

        public SearchExcludes(Func<string, bool> matches)
        {
            Matches = matches;
        }

        public override bool LineFound(string line)
        {
            if (!Matches(line))
            {
                return false;
            }
            SearchSuccess = false;
            return true;
        }

        public override void Reset()
        {
            SearchSuccess = true;
        }
    }

    abstract class Finder
    {
        public abstract bool FindLog(string checkMsg);
    }

    class TargetTimeFinder : Finder
    {
        DateTime TargetTime { get; set; }
        public override bool FindLog(string checkMsg)
        {
            if (checkMsg.StartsWith("$GPSTIME,"))
            {

                var split = checkMsg.Split(',');
                // Only messages with exactly three comma fields count. They return true even if
                // the time text fails to match the key pattern.
                if (split.Length == 3)
                {
                    if (ComparisonKey.MatchCString(GPSTimeKeys, split[1], out List<string> KeysOut))
                    {
                        TargetTime = new DateTime(int.Parse(KeysOut[0]), int.Parse(KeysOut[1]), int.Parse(KeysOut[2]), int.Parse(KeysOut[3]), int.Parse(KeysOut[4]), int.Parse(KeysOut[5]));
                    }
                    return true;
                }
            }
            return false;
        }

        static List<ComparisonKey> GPSTimeKeys = ComparisonKey.BuildMatchKeys("%u-%02u-%02uT%02u:%02u:%02u-06:00");
    }


}
