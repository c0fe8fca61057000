/*
 * Describes one NTRIP server connection: address, port, credentials, mount point, an optional
 * manual position and a GGA send interval. Equals treats two profiles as the same server login by
 * comparing the connection fields case-insensitively, ignoring Name and position, and CompareTo
 * sorts profiles by Name.
 */
using System;


namespace NtripUI
{
    //stores everything you need to know about a connection to an ntrip server including password
    public class Profile : IComparable
    {
        public string Name, URL = "", Username = "", Password = "", MountPoint = "";

        public double manualLatitude, manualLongitude;

        public bool manualLatLongEnabled = true;
        /// <summary>
        /// Unless a constructor overrides them, sendGGATimeIndex starts at GGATimes.Sixty and
        /// CRG_ProfileIndex at -1.
        /// </summary>
        public int
            Port,
            sendGGATimeIndex = (int)GGATimes.Sixty,
            CRG_ProfileIndex = -1;

        public Profile(
            string name,
            string url,
            int port,
            string username,
            string password,
            string mountPoint,
            bool manualEnabled,
            double latitude,
            double longitude)
        {
            Name = name;
            URL = url;
            Port = port;
            Username = username;
            Password = password;
            MountPoint = mountPoint;
            manualLatLongEnabled = manualEnabled;
            manualLatitude = latitude;
            manualLongitude = longitude;
        }

        public Profile(string name, string url, int port, string username, string password, string mountPoint)
        {
            Name = name;
            URL = url;
            Port = port;
            Username = username;
            Password = password;
            MountPoint = mountPoint;
            manualLatLongEnabled = false;
            manualLatitude = 0;
            manualLongitude = 0;
            // Unlike the full constructor, this one also turns the manual position off and sets
            // GGA sending to None.
            sendGGATimeIndex = (int)GGATimes.None;

        }

        public Profile(string name)
        {
            Name = name;
        }

        public Profile()
        {
        }

        /// <summary>
        /// Copies through the full constructor, so sendGGATimeIndex and CRG_ProfileIndex are not
        /// copied and fall back to their defaults, Sixty and -1.
        /// </summary>
        public Profile(string name, Profile copyFrom)
            : this(name, copyFrom.URL, copyFrom.Port, copyFrom.Username, copyFrom.Password, copyFrom.MountPoint, copyFrom.manualLatLongEnabled, copyFrom.manualLatitude, copyFrom.manualLongitude)
        {
        }

        public bool ValidProfile()
        {
            // A profile needs a non-empty URL, username, password and mount point plus a positive
            // port; name and position are not required.
            if (URL == "" || Username == "" || Password == "" || MountPoint == "")
            {
                return false;
            }
            if (Port <= 0) { return false; }
            return true;

        }

        public override bool Equals(object obj)
        {
            if (!(obj is Profile stored))
            {
                return false;
            }
            if (!URL.ToLower().Equals(stored.URL.ToLower()) ||
                !stored.Port.Equals(Port) ||
                !MountPoint.ToLower().Equals(stored.MountPoint.ToLower()) ||
                !Username.ToLower().Equals(stored.Username.ToLower()) ||
                !Password.ToLower().Equals(stored.Password.ToLower()))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // A constant hash keeps profiles that Equals matches in the same bucket, whatever
            // letter case their fields use.
            return 0;
        }

        public int CompareTo(object obj)
        {
            if (!(obj is Profile compare))
            {
                throw new ArgumentException("Error Cannot Compare a Profile to profile because it is not a profile.");
            }

            // Ordering uses the current culture's string comparison of Name alone.
            return Name.CompareTo(compare.Name);
        }
    }
}
