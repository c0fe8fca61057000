/*
 * Holds the filter settings for searching grouped CAN messages and evaluates message groups
 * against them. KeyListPasses applies the interval-timing filters to a key group and then hands it
 * to KeyListValuesPass. That method checks message count, distinct-value count, value range and
 * static content across each value slot, and records in the group's ValuePasses which slot passed.
 * ListPasses runs similar checks on a plain message list. The number of slots comes from the
 * static CANParseMessage.SearchRequirements.ValueLength, and values are read by slot through the
 * message indexer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PCANToolbox
{
    public class SearchParameters
    {
        /// <summary>
        /// NoFilter turns a count test off; ExactCount, AtLeastCount and AtMostCount compare
        /// against the matching target field.
        /// </summary>
        public enum CountFilterSettings { NoFilter, ExactCount, AtLeastCount, AtMostCount }
        public enum RangeFilterSettings { NoFilter, LessThan, GreaterThan, OutofRange, WithinRange}
        public enum InRangeSettings { AllValues, AtLeastOneValue}

        public CountFilterSettings TotalMessageCountFilter;
        public int TotalDataCountTarget;
        public CountFilterSettings UniqueCountFilter;
        public int UniqueDataCountTarget;

        public RangeFilterSettings ValueRangeFilter;
        public InRangeSettings ValueRangeControl;
        /// <summary>
        /// In AllValues range checks, these let a value of 0, or a value equal to FullParser's
        /// value for that slot, be skipped instead of failing the slot.
        /// </summary>
        public bool IgnoreZeroValues, IgnoreFullValues;
        public ulong MinimumRangeValue, MaximumRangeValue;
        public RangeFilterSettings IntervalAverageFilter;
        public float MinimumIntervalValue, MaximumIntervalValue;
        public bool FilterOutStaticMessages { get; set; }

        /// <summary>
        /// When this is set, a key group whose IntervalRange exceeds MaxIntervalRange fails; a
        /// group exactly equal to it passes.
        /// </summary>
        public bool UseMaxIntervalRange;
        public float MaxIntervalRange;


        public bool KeyListPasses(KeyValueSortedLists keyList)
        {
            if (IntervalAverageFilter != RangeFilterSettings.NoFilter)
            {
                // Interval statistics need at least three messages, so any shorter group fails
                // once an interval filter is on.
                if (keyList.MsgList.Count < 3)
                    return false;
                // WithinRange includes both bounds, while OutofRange, LessThan and GreaterThan are
                // strict. For example, with minimum 10, maximum 20 and an average of exactly 20,
                // WithinRange passes while OutofRange and LessThan fail.
                if (IntervalAverageFilter == RangeFilterSettings.WithinRange)
                    if (keyList.IntervalAverage < MinimumIntervalValue || keyList.IntervalAverage > MaximumIntervalValue)
                        return false;
                if (IntervalAverageFilter == RangeFilterSettings.OutofRange)
                    if (keyList.IntervalAverage >= MinimumIntervalValue && keyList.IntervalAverage <= MaximumIntervalValue)
                        return false;
                if (IntervalAverageFilter == RangeFilterSettings.LessThan && keyList.IntervalAverage >= MaximumIntervalValue)
                    return false;
                if (IntervalAverageFilter == RangeFilterSettings.GreaterThan && keyList.IntervalAverage <= MinimumIntervalValue)
                    return false;
            }
            // This is applied independently of IntervalAverageFilter, with the same three-message
            // minimum.
            if (UseMaxIntervalRange)
            {
                if (keyList.MsgList.Count < 3)
                    return false;
                if (keyList.IntervalRange > MaxIntervalRange)
                    return false;
            }
            return KeyListValuesPass(keyList);
        }

        public bool KeyListValuesPass(KeyValueSortedLists keyList)
        {
            // With no count, uniqueness or range filter set, only the static-message test can
            // reject the group.
            if (TotalMessageCountFilter == CountFilterSettings.NoFilter && UniqueCountFilter == CountFilterSettings.NoFilter && ValueRangeFilter == RangeFilterSettings.NoFilter)
            {
                if (FilterOutStaticMessages && DistinctCount(keyList.MsgList) < 2)
                {
                    Console.WriteLine($"{keyList.Key:X4}: Failed because static message.");
                    return false;
                }
                // -1 marks a pass that did not depend on any particular value slot.
                keyList.ValuePasses = -1;
                return true;
            }
            else
            {
                int messageCount = 0;
                // One entry per value slot: KeepIndex drops a slot once it fails, InRange records
                // that the slot has met the range test, and DistinctValues collects the slot's
                // values.
                bool[] KeepIndex = new bool[CANParseMessage.SearchRequirements.ValueLength];
                bool[] InRange = new bool[CANParseMessage.SearchRequirements.ValueLength];
                HashSet<ulong>[] DistinctValues = new HashSet<ulong>[CANParseMessage.SearchRequirements.ValueLength];
                HashSet<string> DistinctMessages = new HashSet<string>();
                for(int i = 0; i < KeepIndex.Length; i++)
                {
                    KeepIndex[i] = true;
                    // With no range filter, every slot starts as in range, so the final check
                    // reduces to KeepIndex and uniqueness.
                    InRange[i] = ValueRangeFilter == RangeFilterSettings.NoFilter;
                    DistinctValues[i] = new HashSet<ulong>();
                }
                foreach (CANParseMessage msg in keyList.MsgList)
                {
                    if (FilterOutStaticMessages)
                        DistinctMessages.Add(msg.DataMessage);
                    // This stays true only if every slot had already been dropped before this
                    // message, which ends the evaluation early instead of scanning the rest of the
                    // group.
                    bool failListEvaluation = true;
                    for (int j = 0; j < KeepIndex.Length; j++)
                    {
                        if (KeepIndex[j])
                        {
                            failListEvaluation = false;
                            ulong value = msg[j];
                            if (UniqueCountFilter != CountFilterSettings.NoFilter)
                                DistinctValues[j].Add(value);
                            if (ValueRangeFilter != RangeFilterSettings.NoFilter)
                            {
                                // Keeps track of if atleast one value in the range
                                if (ValueRangeControl != InRangeSettings.AtLeastOneValue || !InRange[j])
                                {
                                    // In AtLeastOneValue mode, a slot already in range is not
                                    // retested and misses change nothing. In AllValues mode, every
                                    // value is tested and a miss drops the slot unless it is an
                                    // ignored value. WithinRange here excludes both bounds, so
                                    // with minimum 10 and maximum 20 a value of 10 is a miss.
                                    if (ValueRangeFilter == RangeFilterSettings.LessThan && value < MaximumRangeValue ||
                                    ValueRangeFilter == RangeFilterSettings.GreaterThan && value > MinimumRangeValue ||
                                    ValueRangeFilter == RangeFilterSettings.WithinRange && value > MinimumRangeValue && value < MaximumRangeValue ||
                                    ValueRangeFilter == RangeFilterSettings.OutofRange && (value < MinimumRangeValue || value > MaximumRangeValue))
                                        InRange[j] = true;
                                    else if (ValueRangeControl == InRangeSettings.AllValues)
                                    {
                                        // continue moves to the next slot, so an ignored value
                                        // neither fails the slot nor marks it in range.
                                        if (IgnoreZeroValues && value == 0)
                                            continue;
                                        if (IgnoreFullValues && value == FullParser[j])
                                            continue;
                                        KeepIndex[j] = false;
                                    }
                                }
                            }
                        }
                    }
                    if (failListEvaluation) //All indices in the Keep Index failed to Range
                    {
                        Console.WriteLine($"{keyList.Key:X4}: Failed all values out of range without completing list");
                        return false;
                    }
                    // Any failure returns early, so if the loop completes this equals the group's
                    // message count.
                    messageCount++;
                }
                if (TotalMessageCountFilter != CountFilterSettings.NoFilter)
                {
                    if (TotalMessageCountFilter == CountFilterSettings.ExactCount && messageCount != TotalDataCountTarget ||
                     TotalMessageCountFilter == CountFilterSettings.AtLeastCount && messageCount < TotalDataCountTarget ||
                     TotalMessageCountFilter == CountFilterSettings.AtMostCount && messageCount > TotalDataCountTarget)
                    {
                        Console.WriteLine($"{keyList:X4}: Total Message Count Failed with ({messageCount}) messages");
                        return false;
                    }
                }
                if (FilterOutStaticMessages)
                {
                    // This compares the DataMessage strings collected above; a group whose data
                    // text never changes fails.
                    if (DistinctMessages.Count <= 1)
                    {
                        Console.WriteLine($"{keyList.Key:X4}: Failed because static message.");
                        return false;
                    }
                }
                // The first slot that stayed kept, met the range test and meets the uniqueness
                // target wins, and ValuePasses stores it one-based. For example, slot 0 out of
                // range and slot 1 with 3 distinct values under AtLeastCount 2 gives ValuePasses
                // 2.
                for (int j = 0; j < KeepIndex.Length; j++)
                {
                    if (!KeepIndex[j] || !InRange[j])
                        Console.WriteLine($"{keyList:X4}: ({j})'s values are out of range");
                    else if (UniqueCountFilter == CountFilterSettings.NoFilter ||UniqueCountFilter == CountFilterSettings.ExactCount && DistinctValues[j].Count == UniqueDataCountTarget ||
                        UniqueCountFilter == CountFilterSettings.AtLeastCount && DistinctValues[j].Count >= UniqueDataCountTarget ||
                        UniqueCountFilter == CountFilterSettings.AtMostCount && DistinctValues[j].Count <= UniqueDataCountTarget)
                    {
                        keyList.ValuePasses = j +1;
                        return true;
                    }
                    else
                        Console.WriteLine($"{keyList:X4}: ({j})'s doesn't contain appropriate number of unique values");

                }
                return false;
            }
        }

        /// <summary>
        /// Checks the list as a whole, in this order: static content, total count, whether any
        /// single slot meets the uniqueness target, then the range mode. Each stage rejects at
        /// once.
        /// </summary>
        public bool ListPasses(List<CANParseMessage> messages)
        {
            if (FilterOutStaticMessages)
            {
                // Fewer than two distinct messages, including an empty list, counts as static.
                if (DistinctCount(messages) < 2)
                    return false;
            }
            if (TotalMessageCountFilter != CountFilterSettings.NoFilter)
            {
                int dataCount = messages.Count;
                if (TotalMessageCountFilter == CountFilterSettings.ExactCount && dataCount != TotalDataCountTarget)
                    return false;
                if (TotalMessageCountFilter == CountFilterSettings.AtMostCount && dataCount > TotalDataCountTarget)
                    return false;
                if (TotalMessageCountFilter == CountFilterSettings.AtLeastCount && dataCount < TotalDataCountTarget)
                    return false;
            }
            if (UniqueCountFilter != CountFilterSettings.NoFilter)
            {
                bool MeetQuota = false;
                // One slot meeting the distinct-value target is enough; slots are tried in order
                // and the loop stops at the first success.
                for(int i = 0; i< CANParseMessage.SearchRequirements.ValueLength; i++)
                {
                    int distinctCount = DistinctValue(messages, i);
                    if (UniqueCountFilter == CountFilterSettings.ExactCount && distinctCount != UniqueDataCountTarget)
                        continue;
                    if (UniqueCountFilter == CountFilterSettings.AtMostCount && distinctCount > UniqueDataCountTarget)
                        continue;
                    if (UniqueCountFilter == CountFilterSettings.AtLeastCount && distinctCount < UniqueDataCountTarget)
                        continue;
                    MeetQuota = true;
                    break;
                }
                if (!MeetQuota)
                    return false;
            }
            // A slot qualifies only when every non-ignored value is in range and at least one
            // value was actually checked. So a slot holding only ignored zero or full values does
            // not count, and no slot of an empty list counts.
            if (ValueRangeFilter != RangeFilterSettings.NoFilter && ValueRangeControl == InRangeSettings.AllValues)
            {
                bool MeetQuota = false;
                for (int j = 0; j < CANParseMessage.SearchRequirements.ValueLength; j++)
                {
                    bool KeepValue = true;
                    ulong fullParserValue = FullParser[j];
                    bool CheckedOneMessage = false;
                    foreach (CANParseMessage msg in messages)
                    {
                        ulong value = msg[j];
                        if (IgnoreZeroValues && value == 0)
                            continue;
                        if (IgnoreFullValues && value == fullParserValue)
                            continue;
                        CheckedOneMessage = true;
                        // Here WithinRange includes both bounds, while OutofRange, LessThan and
                        // GreaterThan are strict.
                        if (ValueRangeFilter == RangeFilterSettings.WithinRange && value >= MinimumRangeValue && value <= MaximumRangeValue)
                            continue;
                        if (ValueRangeFilter == RangeFilterSettings.OutofRange && (value < MinimumRangeValue || value > MaximumRangeValue))
                            continue;
                        if (ValueRangeFilter == RangeFilterSettings.LessThan && value < MaximumRangeValue)
                            continue;
                        if (ValueRangeFilter == RangeFilterSettings.GreaterThan && value > MinimumRangeValue)
                            continue;
                        KeepValue = false;
                        break;
                    }
                    if (KeepValue && CheckedOneMessage)
                    {
                        MeetQuota = true;
                        break;
                    }
                }
                if (!MeetQuota)
                    return false;
            }
            // In this mode, one in-range value in any slot is enough, and IgnoreZeroValues and
            // IgnoreFullValues are not consulted.
            if (ValueRangeFilter != RangeFilterSettings.NoFilter && ValueRangeControl == InRangeSettings.AtLeastOneValue)
            {
                bool MeetValueRange = false;
                for (int j = 0; j < CANParseMessage.SearchRequirements.ValueLength; j++)
                {
                    bool MeetQuota = false;
                    foreach (CANParseMessage msg in messages)
                    {
                        ulong value = msg[j];
                        if (ValueRangeFilter == RangeFilterSettings.WithinRange && (value < MinimumRangeValue || value > MaximumRangeValue))
                            continue;
                        if (ValueRangeFilter == RangeFilterSettings.OutofRange && (value >= MinimumRangeValue && value <= MaximumRangeValue))
                            continue;
                        if (ValueRangeFilter == RangeFilterSettings.LessThan && value >= MaximumRangeValue)
                            continue;
                        if (ValueRangeFilter == RangeFilterSettings.GreaterThan && value <= MinimumRangeValue)
                            continue;
                        MeetQuota = true;
                        break;
                    }
                    if (MeetQuota)
                    {
                        MeetValueRange = true;
                        break;
                    }
                }
                if (!MeetValueRange)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Distinctness follows CANParseMessage's own equality and hashing as used by HashSet.
        /// </summary>
        protected int DistinctCount(List<CANParseMessage> MsgList)
        {
            HashSet<CANParseMessage> values = new HashSet<CANParseMessage>();
            foreach (CANParseMessage msg in MsgList)
                values.Add(msg);
            return values.Count;
        }

        /// <summary>
        /// Counts the different values the indexer returns at the given slot across the list; for
        /// example, values 0, 5 and 5 give 2.
        /// </summary>
        protected int DistinctValue(List<CANParseMessage> MsgList, int index)
        {
           HashSet<ulong> values = new HashSet<ulong>();
           foreach (ulong value in MsgList.Select(m => m[index])) 
                values.Add(value);
            return values.Count();
        }

        /// <summary>
        /// Reference message built from all-F header and data text; its per-slot values are what
        /// IgnoreFullValues compares against.
        /// </summary>
        protected CANParseMessage FullParser = new CANParseMessage("FFFFFFFF", "FFFFFFFFFFFFFFFF");
    }
}
