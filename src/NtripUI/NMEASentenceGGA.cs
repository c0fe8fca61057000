/*
 * Parses a GGA sentence field by field into public position, time and quality fields in the
 * constructor, and rebuilds a $GPGGA sentence from those public fields in getNMEASentenceGGA.
 * Parsing first collects raw field text into the private strings, then converts ddmm.mmmm text
 * into signed decimal degrees and the other fields into numbers. Building runs the other way,
 * formatting degrees back into degree-minute text and appending a checksum from
 * NMEASentence.GetChecksum. The two directions share the private hemisphere and coordinate
 * strings, which the builder overwrites.
 */
using System;
using System.Globalization;

namespace NtripUI
{
    public class NMEASentenceGGA
    {
        /// <summary>
        /// 0 after a parse that finished and 1 when any conversion threw; it is not set by
        /// getNMEASentenceGGA.
        /// </summary>
        public int error;
        public DateTime DateTime;
        /// <summary>
        /// Signed decimal degrees: south latitudes and west longitudes are negative.
        /// </summary>
        public double Latitude;
        public double Longitude;
        /// <summary>
        /// After parsing, this is antenna height plus the geoid separation field, when that field
        /// is present.
        /// </summary>
        public float Altitude;
        public int SatellitesInView;
        public int FixQuality;
        public float HorizontalDil;
        public string DGPSstationid;
        /// <summary>
        /// Age of the differential correction from field 13; it stays 0 when the field is "M" or
        /// not a number.
        /// </summary>
        public float DGPSsec;

        /// <summary>
        /// Raw field text from the parse; the builder overwrites Lat, LatHem, Lon and LonHem but
        /// keeps UTCTime, because it uses a local of that name.
        /// </summary>
        string UTCTime, Lat, LatHem, Lon, LonHem, Fix, NoSat, AntennaHeight, HorizontalDilution, Hellipsoid;

        //outputs a NMEA GGA Sentence suitable for feeding back to the CORS server with RTCM streams
        public string getNMEASentenceGGA()
        {
            string nmea = "";
            // The hemispheres are written from these copies, so the position itself stays signed.
            double Latitude = this.Latitude, Longitude = this.Longitude;

            // A Utc-kind value from parsing is unchanged here; an Unspecified or Local value is
            // converted as if it were local time.
            DateTime now = DateTime.ToUniversalTime();
            // hhmmss with no fractional seconds, e.g. 9:05:07 gives "090507".
            string UTCTime = now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00");

            nmea = "$GPGGA," + UTCTime + ",";

            if (Latitude < 0)
            {
                LatHem = "S";
                Latitude = Latitude * -1;
            }
            else
            {
                LatHem = "N";
            }

            // The degree text comes from the fixed "00.000000" format, so degrees under 10 keep a
            // leading zero, e.g. 5.25 gives "05" + "15.0000".
            string ctLat = "0.000000";
            // Decimal degrees become ddmm.mmmm, e.g. 51.5 gives "51.500000", then minutes 0.5*60 =
            // "30.0000", giving "5130.0000".
            string tempLat = Latitude.ToString("00.000000", CultureInfo.InvariantCulture);
            int tempLatPoint = tempLat.IndexOf(".");
            string minLat = "0";
            if (tempLatPoint > -1)
            {
                ctLat = tempLat.Substring(0, tempLatPoint);
                // The six digits after the point are read back as a fraction and turned into
                // minutes.
                double min = Convert.ToDouble("0." + tempLat.Substring(tempLatPoint + 1), CultureInfo.InvariantCulture) * 60;
                minLat = min.ToString("00.0000", CultureInfo.InvariantCulture);
            }
            else
            {
                ctLat = tempLat;
            }
            Lat = ctLat + minLat;

            // Longitude is handled after latitude, with its own sign and hemisphere.
            string ctLon = "0.000000";

            if (Longitude < 0)
            {
                LonHem = "W";
                Longitude = Longitude * -1;
            }
            else
            {
                LonHem = "E";
            }

            // Same conversion with a three-digit degree part, e.g. 0.25 gives "000" + "15.00000".
            string tempLon = Longitude.ToString("000.00000", CultureInfo.InvariantCulture);
            ctLon = tempLon;

            // tempLatPoint is reused here for the point in the longitude text.
            tempLatPoint = tempLon.IndexOf(".");
            string minLon = "0";
            if (tempLatPoint > -1)
            {
                ctLon = tempLon.Substring(0, tempLatPoint);
                // Longitude minutes get five decimals, one fewer than latitude's four-plus-two
                // integer digits would suggest, matching the five-decimal degree format above.
                minLon = (Convert.ToDouble("0." + tempLon.Substring(tempLatPoint + 1), CultureInfo.InvariantCulture) * 60).ToString("00.00000", CultureInfo.InvariantCulture);
            }

            Lon = ctLon + minLon;

            // Fix quality and satellite count are written as plain integers and HDOP with one
            // decimal, e.g. 0.95 gives "1.0".
            nmea = nmea + Lat + "," + LatHem + "," + Lon + "," + LonHem + "," + FixQuality.ToString() + "," + SatellitesInView.ToString() + "," + HorizontalDil.ToString("0.0", CultureInfo.InvariantCulture) + ",";

            // The altitude is padded to four integer digits with one decimal, e.g. 12.34 gives
            // "0012.3".
            string Alt = Altitude.ToString("0000.0", CultureInfo.InvariantCulture);
            // The geoid separation is written as the fixed value 46.9 regardless of the parsed
            // one; the trailing '*' is excluded from the checksum.
            nmea = nmea + Alt + ",M,46.9,M,,*";
            // The checksum covers the characters between '$' and '*', and the line ends with CR
            // LF.
            nmea = nmea + NMEASentence.GetChecksum(nmea) + "\r\n";

            return nmea;
        }

        //rips a GGA Sentence into its component values
        public NMEASentenceGGA(string p_Sentence)
        {
            // A conversion failure anywhere below ends up in the outer catch, except in the two
            // places that catch their own errors.
            try
            {
                // point always holds the position of the comma before the current field; the first
                // comma ends the sentence ID.
                int point = p_Sentence.IndexOf(",");
                int item = 1;
                Lat = "";
                Lon = "";
                AntennaHeight = "";
                HorizontalDilution = "";
                NoSat = "";
                Fix = "";
                LonHem = "";
                LatHem = "";

                error = 0;

                Hellipsoid = "";
                // Fields are numbered from 1 after the sentence ID; an empty field (two adjacent
                // commas) stops parsing, so later fields stay unset.
                while (point > -1 && item < 15)
                {
                    // A comma as the last character means no further field, so parsing stops.
                    if (p_Sentence.Length > (point + 1))
                    {
                        int nextpoint = p_Sentence.IndexOf(",", point + 1);
                        // The last field ends at '*' rather than a comma.
                        if (nextpoint == -1) nextpoint = p_Sentence.IndexOf("*", point + 1);

                        // nextpoint - point > 1 means the field has at least one character.
                        if (nextpoint > -1 && (nextpoint - point) > 1)
                        {
                            string itemdata = p_Sentence.Substring(point + 1, nextpoint - point - 1);

                            switch (item)
                            {
                                case 1:
                                    UTCTime = itemdata;
                                    break;
                                case 2:
                                    Lat = itemdata;
                                    break;
                                case 3:
                                    LatHem = itemdata;
                                    break;
                                case 4:
                                    Lon = itemdata;
                                    break;
                                case 5:
                                    LonHem = itemdata;
                                    break;
                                case 6:
                                    Fix = itemdata;
                                    break;
                                case 7:
                                    NoSat = itemdata;
                                    break;
                                case 8:
                                    HorizontalDilution = itemdata;
                                    break;
                                case 9:
                                    AntennaHeight = itemdata;
                                    break;
                                //10 = M
                                case 11:
                                    Hellipsoid = itemdata;
                                    break;
                                //12=M

                                case 13:
                                    // A bad age value is swallowed here, so it neither stops
                                    // parsing nor sets error.
                                    try
                                    {
                                        if (itemdata != "M")
                                            DGPSsec = (float)Convert.ToDouble(itemdata, CultureInfo.InvariantCulture);
                                    }
                                    catch
                                    {
                                    }
                                    break;

                                case 14:
                                    DGPSstationid = itemdata;
                                    break;
                                //any other data - checksum ignored
                            }

                            item = item + 1;
                            // When the field ended at '*', no comma follows it, so point becomes
                            // -1 and the loop ends.
                            point = p_Sentence.IndexOf(",", nextpoint);
                        }
                        else
                        {
                            point = -1;
                        }
                    }
                    else
                    {
                        point = -1;
                    }
                }

                //got here then Ok
                if (Lat.Length > 3 && Lon.Length > 3)
                {
                    // Both coordinates need more than three characters, so the degree substrings
                    // below cannot run past the text; otherwise no numeric field is set.
                    double min_part = 0.0;
                    if (Lat.Length > 1)
                    {
                        // e.g. "4807.038" gives 48 degrees and 7.038 minutes, about 48.1173.
                        double latd = Convert.ToDouble(Lat.Substring(0, 2), CultureInfo.InvariantCulture);
                        min_part = Convert.ToDouble(Lat.Substring(2), CultureInfo.InvariantCulture);

                        // ddmm.mmmm: the first two characters are degrees, the rest minutes;
                        // min*60/3600 equals min/60, e.g. 5130.0 gives 51.5.
                        Latitude = latd + (min_part * 60f / 3600f);
                    }

                    // Only "S" flips the sign; any other hemisphere text leaves the latitude
                    // positive.
                    if (LatHem == "S")
                        Latitude = Latitude * -1.0;

                    if (Lon.Length > 1)
                    {
                        // A longitude conversion error is caught here, leaving Longitude at its
                        // earlier value of 0, and parsing carries on.
                        try
                        {
                            // Longitude uses three degree digits, dddmm.mmmm.
                            double lond = Convert.ToDouble(Lon.Substring(0, 3), CultureInfo.InvariantCulture);
                            min_part = Convert.ToDouble(Lon.Substring(3), CultureInfo.InvariantCulture);

                            Longitude = lond + (min_part * 60 / 3600);
                        }
                        catch
                        {
                        }
                    }

                    // Only "W" flips the sign, as with latitude.
                    if (LonHem == "W")
                        Longitude = Longitude * -1.0;

                    // Single-character altitude and satellite fields are ignored because of the
                    // length > 1 test.
                    if (AntennaHeight.Length > 1)
                        Altitude = (float)Convert.ToDouble(AntennaHeight, CultureInfo.InvariantCulture);

                    if (NoSat.Length > 1)
                        SatellitesInView = Convert.ToInt16(NoSat);

                    // Fix needs only one character, so a single-digit quality such as "1" is read,
                    // unlike the satellite count.
                    if (Fix.Length > 0)
                        FixQuality = Convert.ToInt16(Fix);

                    if (HorizontalDilution.Length > 1)
                        HorizontalDil = (float)Convert.ToDouble(HorizontalDilution, CultureInfo.InvariantCulture);

                    // Altitude becomes the antenna height plus the geoid separation field.
                    if (Hellipsoid.Length > 0 && Hellipsoid != "M")
                    {
                        // e.g. height 545.4 and separation 46.9 give an Altitude of 592.3.
                        double HeightGeoID = Convert.ToDouble(Hellipsoid, CultureInfo.InvariantCulture);
                        Altitude = (float)(Altitude + HeightGeoID);
                    }
                    // UTCTime is always set by now, because an empty first field would stop
                    // parsing before latitude was read.
                    if (UTCTime.Length > 1)
                    {
                        // Time is added to the default DateTime, so only hour, minute and second
                        // are meaningful; the date part is year 1.
                        double UTCHour = Convert.ToDouble(UTCTime.Substring(0, 2));
                        // A new object's DateTime starts at the default value, so the hours are
                        // added to midnight of year 1.
                        DateTime = DateTime.AddHours(UTCHour);

                        UTCHour = Convert.ToDouble(UTCTime.Substring(2, 2));
                        DateTime = DateTime.AddMinutes(UTCHour);

                        // Characters after the sixth, such as ".00" fractional seconds, are
                        // ignored.
                        UTCHour = Convert.ToDouble(UTCTime.Substring(4, 2));
                        DateTime = DateTime.AddSeconds(UTCHour);
                        DateTime.AddTicks(0);
                        // The GGA time is UTC already.
                        DateTime = DateTime.SpecifyKind(DateTime, DateTimeKind.Utc);
                    }
                }
            }
            catch (Exception)
            {
                // Any parse failure sets error to 1 and leaves fields set so far in place.
                error = 1;
            }

        }
    }
}
