/*
 * Two classes of public, mutable fields with no methods or validation, so any code holding an
 * instance can read or overwrite any value directly.
 */
namespace GPSDiagnosticUI
{
    internal class GPSData
    {
        public int fixType;
        public double latitude;
        public double longitude;
        public double altitude;
        public int rtkState;
        public int numberOfSatellites;
        public double correctionAge;
        public double velocity;
        public double heading;
        public double pDOP;
        public double hDOP;
        public double vDOP;
        public int horizontalAccuracyMM;
        public int verticalAccuracyMM;
        /// <summary>
        /// Held as int rather than bool, so any integer fits and no range is enforced here.
        /// </summary>
        public int gnssFixOK;
        public int diffSoln;
        public double timeDiff;
    }

    internal class PLData
    {
        public double tmirValue;
        /// <summary>
        /// These flags are plain ints too, with no range checked.
        /// </summary>
        public int plPosValid;
        public int plVelValid;
        public int plTimeValid;
        public int plPos1;
        public int plPos2;
        public int plPos3;
        public int plVel1;
        public int plVel2;
        public int plVel3;
        public int plTime;
    }
}
