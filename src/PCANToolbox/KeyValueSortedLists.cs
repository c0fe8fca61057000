/*
 * Groups parsed CAN messages that share a key and summarises how regularly they arrive. A group is
 * created from its first message and grows through Add. IntervalAverage and IntervalRange come
 * from the gaps between consecutive messages in list order, and they share one cache, so reading
 * either refreshes both. Groups sort by Key, and ToString formats the key through
 * CANParseMessage.SearchRequirements, optionally followed by the interval summary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PCANToolbox
{

    public class KeyValueSortedLists : IComparable
    {
        public UInt64 Key;
        public List<CANParseMessage> MsgList;
        /// <summary>
        /// Message count at the last interval calculation. The cached average and range are reused
        /// until the count changes, whatever else changes in the list.
        /// </summary>
        private int lastAvgCount = 0;
        private float lastAvg = 0;
        private float lastRange = 0;
        public int ValuePasses = -1;
        public float IntervalAverage
        {
            get
            {
                // Fewer than two messages give no gap, so 0 is returned instead of averaging an
                // empty list.
                if (MsgList.Count() <= 1)
                {
                    return 0;
                }
                else
                {
                    if (lastAvgCount != MsgList.Count())
                    {
                        // Times are in ms, with the microsecond part added as a fraction. For
                        // example, messages at 0, 10 and 30 ms give gaps of 10 and 20, an average
                        // of 15, and a range of 5, the largest distance of a gap from the average.
                        float old = MsgList.First().TimeStampMs + MsgList.First().TimeStampUs / 1000.0f;
                        List<float> diffList = new List<float>();

                        foreach (CANParseMessage msg in MsgList.Skip(1)){

                            float next = msg.TimeStampMs + (msg.TimeStampUs / 1000.0f);
                            diffList.Add(next - old);
                            old = next;
                        }

                        lastAvg = diffList.Average();
                        lastRange = diffList.Max(diff => Math.Abs(lastAvg - diff));
                        lastAvgCount = MsgList.Count();
                        Console.WriteLine($"Average Calculated at Count: {MsgList.Count()}");
                    }

                    return lastAvg;

                }
            }
        }
        /// <summary>
        /// Same calculation as IntervalAverage; whichever property is read first after the count
        /// changes fills both cached values.
        /// </summary>
        public float IntervalRange
        {
            get
            {

                if (MsgList.Count <= 1)
                {
                    return 0;
                }
                else
                {
                    if (MsgList.Count != lastAvgCount)
                    {
                        float old = MsgList.First().TimeStampMs + MsgList.First().TimeStampUs / 1000.0f;
                        List<float> diffList = new List<float>();

                        foreach (CANParseMessage msg in MsgList.Skip(1))
                        {

                            float next = msg.TimeStampMs + (msg.TimeStampUs / 1000.0f);
                            diffList.Add(next - old);
                            old = next;
                        }

                        lastAvg = diffList.Average();
                        lastRange = diffList.Max(diff => Math.Abs(lastAvg - diff));
                        lastAvgCount = MsgList.Count();
                        Console.WriteLine($"Range Calculated at Count: {MsgList.Count()}");
                    }

                    return lastRange;
                }
            }
        }

        public KeyValueSortedLists(CANParseMessage msg)
        {
            MsgList = new List<CANParseMessage>();
            // With a key length of 0, every group gets key 0, so all messages fall into one group.
            if (CANParseMessage.SearchRequirements.KeyData == 0)
            {
                Key = 0U;
            }
            else
            {
                Key = msg.KeyData;
            }
            MsgList.Add(msg);
        }

        public void Add(CANParseMessage msg)
        {
            MsgList.Add(msg);
        }

        public string TimeRange()
        {
            if (MsgList.Count <= 1)
            {
                return "0 ± 0";
            }
            // The average is truncated to a whole number and the range shown to one decimal, e.g.
            // 15 ± 5.0.
            return $"{(int)IntervalAverage} ± {IntervalRange:F1}";
        }

        public bool CanPass(SearchParameters param)
        {
            return param.KeyListPasses(this);
        }

        public override string ToString()
        {

            return CANParseMessage.SearchRequirements.KeyValueFormat(Key) + (CANParseMessage.UseTimeStampInToString ? " "+TimeRange() : "");
            
        }

        /// <summary>
        /// Orders by Key alone. Anything that is not a KeyValueSortedLists, null included, throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            var other = obj as KeyValueSortedLists;
            if (other == null)
                throw new ArgumentException("Cannot Compare to Key Value Sorted List obj is not a Key Value Sorted List");

            return Key.CompareTo(other.Key);
        }
    }
}
