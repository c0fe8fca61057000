/*
 * Groups parsed CAN messages by their full header value and, within each header group, by key
 * value, and returns the groups that pass the shared SearchParams. GenerateList rebuilds the
 * grouping from scratch by passing each message to AddMessage, which either starts a
 * PGNSortedLists or hands the message to that group's AddMsg. Callers then go from GetPGNList to
 * GetKeyList to GetFilteredList, passing each selected group down. Both classes read the static
 * CANParseMessage.SearchRequirements.KeyData setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PCANToolbox
{
    public class CANSortedList
    {
        /// <summary>
        /// One group per distinct Header.Header value, kept in order of first appearance and found
        /// by linear scan.
        /// </summary>
        private readonly List<PGNSortedLists> pgnLists = new List<PGNSortedLists>();
        public readonly SearchParameters SearchParams = new SearchParameters();

        public void GenerateList(IEnumerable<CANParseMessage> messages)
        {
            // Clearing first makes each call replace the previous grouping rather than add to it;
            // messages with fewer than 8 data bytes are skipped.
            pgnLists.Clear();
            foreach(CANParseMessage msg in messages)
            {
                if (msg.DataLength >= 8)
                    AddMessage(msg);
            }
        }

        public void AddMessage(CANParseMessage msg)
        {
            PGNSortedLists l = pgnLists.FirstOrDefault(m => m.Header.Header == msg.Header.Header);
            if (l == null)
                pgnLists.Add(new PGNSortedLists(msg));
            else
                l.AddMsg(msg);
        }

        public PGNSortedLists[] GetPGNList()
        {
            // The groups are filtered against the current SearchParams on every call, so changed
            // settings apply on the next call without regrouping.
            return pgnLists.Where(list => list.CanPass(SearchParams)).ToArray();
        }

        public KeyValueSortedLists[] GetKeyList(PGNSortedLists pgnList)
        {
            // With no group selected, or no key data configured, there are no key lists to offer
            // and an empty array is returned.
            if (pgnList == null || CANParseMessage.SearchRequirements.KeyData == 0)
                return new KeyValueSortedLists[0];
            return pgnList.SortedKeyLists.Where(keyList => keyList.CanPass(SearchParams)).ToArray();
        }

        public List<CANParseMessage> GetFilteredList(KeyValueSortedLists list)
        {
            if (list == null)
                return new List<CANParseMessage>();
            return list.MsgList;
        }
    }

    public class PGNSortedLists : IComparable
    {
        public ParsedPGNHeader Header;
        public List<KeyValueSortedLists> SortedKeyLists;

        public PGNSortedLists(CANParseMessage msg)
        {
            Header = msg.Header;
            SortedKeyLists = new List<KeyValueSortedLists> { new KeyValueSortedLists(msg) };
        }

        public void AddMsg(CANParseMessage msg)
        {
            ulong keyValue = 0;
            // With no key data configured, every message is looked up under key 0 instead of its
            // own KeyData.
            if (CANParseMessage.SearchRequirements.KeyData != 0)
                keyValue = msg.KeyData;
            KeyValueSortedLists l = SortedKeyLists.FirstOrDefault(m => keyValue == m.Key);
            if (l == null)
                SortedKeyLists.Add(new KeyValueSortedLists(msg));
            else
                l.Add(msg);
        }

        
        public override int GetHashCode() { return 0; }

        public override bool Equals(object obj)
        {
            if (!(obj is PGNSortedLists))
                return false;
            return Header.Header.Equals(((PGNSortedLists)obj).Header.Header);
        }

        public override string ToString()
        {
            // The header is shown as eight hex digits, and the first key list's time range is
            // appended only when no key data is configured and timestamps are enabled.
            return $"{Header.Header:X8}" + ((CANParseMessage.SearchRequirements.KeyData == 0 && CANParseMessage.UseTimeStampInToString) ? " " + SortedKeyLists.First().TimeRange() : "");
        }

        public int CompareTo(object obj)
        {
            PGNSortedLists psl = obj as PGNSortedLists;
            if (psl == null)
                throw new ArgumentException("Cannot Compare to PGN Sorted List obj is not a PGN Sorted List");
            return Header.Header.CompareTo(psl.Header.Header);
        }

        public bool CanPass(SearchParameters param)
        {
            Console.WriteLine($"Evaluating PGN List: {Header.Header:X8}");
            // A header group passes when any one of its key lists passes the same parameters.
            return SortedKeyLists.Any(data => data.CanPass(param));
        }
    }
}
