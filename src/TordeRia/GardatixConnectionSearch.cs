/*
 * Polls for connection names and reports when the list changes. Subclasses build a fresh
 * ConnectionLists on each poll through GetAvailableList. Switching SearchForConnections on starts
 * a background thread that publishes the first list at once. The thread then polls every refresh
 * interval and replaces the stored list, raising ConnectionListChanged only when the set sizes or
 * contents differ. Switching it off ends the loop after the current sleep and poll.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace TordeRia
{
    public class ConnectionLists
    {
        public HashSet<string> SuggestedConnections = new HashSet<string>();

        public HashSet<string> AvailableConnections = new HashSet<string>();

        /// <summary>
        /// Yields suggested names and then available ones, without merging them, so a name held in
        /// both sets appears twice.
        /// </summary>
        public IEnumerable<string> AllConnections
        {
            get
            {
                foreach (string conn in SuggestedConnections)
                {
                    yield return conn;
                }

                foreach (string conn in AvailableConnections)
                {
                    yield return conn;
                }
            }
        }

        /// <summary>
        /// Returns false when the name is already in the set.
        /// </summary>
        public bool AddSuggestedConnection(string connectionName)
        {
            return SuggestedConnections.Add(connectionName);
        }

        public bool AddAvailableConnection(string connectionName)
        {
            return AvailableConnections.Add(connectionName);
        }
    }

    public abstract class GardatixConnectionSearch
    {
        protected Thread CheckForConnections;
        protected ConnectionLists _connectionsList = new ConnectionLists();
        protected int _listRefreshRateMs = 100;

        /// <summary>
        /// Enumerates whichever set is stored when enumeration starts. Later updates replace the
        /// object instead of changing it, so a running enumeration keeps the old names.
        /// </summary>
        public virtual IEnumerable<string> SuggestedConnectionsList
        {
            get
            {
                foreach (string conn in _connectionsList.SuggestedConnections)
                {
                    yield return conn;
                }
            }
        }

        public virtual IEnumerable<string> AvailableConnectionsList
        {
            get
            {
                foreach (string conn in _connectionsList.AvailableConnections)
                {
                    yield return conn;
                }
            }
        }

        protected bool _searchForConnections;
        public bool SearchForConnections
        {
            set
            {
                // Setting the same value again does nothing, so a repeated true does not start a
                // second thread. False only clears the flag, which the loop checks before each
                // pass.
                if (_searchForConnections == value) return;
                _searchForConnections = value;
                if (value) LookForConnections();
            }
        }

        public event EventHandler<ConnectionListEventArgs> ConnectionListChanged;

        /// <summary>
        /// Read again before every sleep, so a new rate applies from the next pass.
        /// </summary>
        public int RefreshRate
        {
            set => _listRefreshRateMs = value;
        }

        public abstract GardatixConnection CreateConnection();

        protected abstract ConnectionLists GetAvailableList();

        protected void LookForConnections()
        {
            CheckForConnections = new Thread(ManageConnectionList)
            {
                IsBackground = true
            };
            CheckForConnections.Start();
        }

        protected void ManageConnectionList()
        {
            // The first poll is published even when it is empty, so listeners always get an
            // initial list.
            UpdateConnectionList(GetAvailableList());
            // A thread replaced by a newer search (switched off and on during its sleep) stops too.
            while (_searchForConnections && Thread.CurrentThread == CheckForConnections)
            {
                Thread.Sleep(_listRefreshRateMs);
                ConnectionLists foundList = GetAvailableList();
                // Comparing counts catches names that were added or removed. When both counts
                // match, the membership checks below find swaps, e.g. {COM3} becoming {COM4}.
                if (foundList.AvailableConnections.Count != _connectionsList.AvailableConnections.Count ||
                    foundList.SuggestedConnections.Count != _connectionsList.SuggestedConnections.Count)
                {
                    UpdateConnectionList(foundList);
                    continue;
                }

                foreach (string conn in foundList.SuggestedConnections)
                {
                    if (_connectionsList.SuggestedConnections.Contains(conn)) continue;
                    UpdateConnectionList(foundList);
                    break;
                }

                // After an update in the loop above, the stored list is the new list, so this
                // check finds every name and raises nothing more.
                foreach (string conn in foundList.AvailableConnections)
                {
                    if (_connectionsList.AvailableConnections.Contains(conn)) continue;
                    UpdateConnectionList(foundList);
                    break;
                }
            }

            Console.WriteLine(@"Get Connection Thread Closed");
            // Only the thread still stored clears the reference, so a replaced one leaves the newer
            // search running.
            if (Thread.CurrentThread == CheckForConnections) CheckForConnections = null;
        }

        protected void UpdateConnectionList(ConnectionLists newList)
        {
            _connectionsList = newList;
            // Listeners get copies of both sets as lists, so keeping or changing them does not
            // affect the stored list.
            ConnectionListChanged?.Invoke(this, new ConnectionListEventArgs(new List<string>(newList.SuggestedConnections), new List<string>(newList.AvailableConnections)));
        }
    }

    public class ConnectionListEventArgs : EventArgs
    {
        public List<string> SuggestedNames = new List<string>();
        public List<string> AvailableNames = new List<string>();

        /// <summary>
        /// The lists passed in replace the field defaults, so a null argument leaves that field
        /// null.
        /// </summary>
        public ConnectionListEventArgs(List<string> suggestedNames, List<string> availableNames)
        {
            SuggestedNames = suggestedNames;
            AvailableNames = availableNames;
        }
    }
}
