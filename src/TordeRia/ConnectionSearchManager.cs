/*
 * Combines several connection searches behind one object. Settings are passed on to every search,
 * and a list change in any search is republished as a fresh snapshot of all of them. A connection
 * name becomes a new connection made by whichever search lists it. With no arguments it searches
 * Bluetooth first, then COM.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TordeRia
{
    public class ConnectionSearchManager
    {
        protected readonly List<GardatixConnectionSearch> _validConnections = new List<GardatixConnectionSearch>();

        public ConnectionSearchManager() : this(new BluetoothConnectionSearch(), new ComConnectionSearch())
        {
        }

        public ConnectionSearchManager(params GardatixConnectionSearch[] connectionTypes)
        {
            _validConnections.AddRange(connectionTypes);

            foreach (var validSearch in _validConnections) validSearch.ConnectionListChanged += Search_ConnectionListChanged;
        }

        /// <summary>
        /// Each read builds a new snapshot: it calls CreateConnection on every search just to get
        /// its type name, and copies both name lists so later changes don't affect it.
        /// </summary>
        public List<ConnectionPopulation> ConnectionList =>
            _validConnections.Select(con => new ConnectionPopulation(con.CreateConnection().ConnectionType,
                    con.SuggestedConnectionsList.ToList(), con.AvailableConnectionsList.ToList()))
                .ToList();

        public int RefreshRateMs
        {
            set { _validConnections.ForEach(con => con.RefreshRate = value); }
        }

        public bool SearchForNewConnections
        {
            set { _validConnections.ForEach(con => con.SearchForConnections = value); }
        }

        public event EventHandler<List<ConnectionPopulation>> ConnectionSelectionChanged;

        /// <summary>
        /// The handler ignores which search changed; subscribers always receive the full list.
        /// </summary>
        private void Search_ConnectionListChanged(object sender, ConnectionListEventArgs e)
        {
            ConnectionSelectionChanged?.Invoke(this, ConnectionList);
        }

        public GardatixConnection CreateConnection(string name)
        {
            // Searches are tried in constructor order, so a name listed by two searches goes to
            // the first one; null means no search lists the name.
            foreach (var validSeach in _validConnections)
            {
                if (validSeach.SuggestedConnectionsList.Contains(name) ||
                    validSeach.AvailableConnectionsList.Contains(name)) return validSeach.CreateConnection();
            }

            return null;
        }
    }
}
