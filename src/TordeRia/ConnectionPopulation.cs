/*
 * Holds one connection type's name with its suggested and available connection names, as one entry
 * of the list the search manager builds.
 */
using System.Collections.Generic;

namespace TordeRia
{
    public class ConnectionPopulation
    {
        public ConnectionPopulation(string connectionName, List<string> suggestedConnectionNames,
            List<string> availableConnectionNames)
        {
            ConnectionName = connectionName;
            SuggestedConnectionNames = suggestedConnectionNames;
            AvailableConnectionNames = availableConnectionNames;
        }

        public string ConnectionName { get; set; }
        /// <summary>
        /// The constructor body runs after these initializers and overwrites both empty lists with
        /// its arguments, so a null argument leaves the field null.
        /// </summary>
        public List<string> SuggestedConnectionNames = new List<string>();
        public List<string> AvailableConnectionNames = new List<string>();
    }
}
