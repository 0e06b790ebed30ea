/*
 * Public-field holder in which UID and the dMult, dMin, dMax and lDec fields are nullable, so
 * absent values stay null.
 */
namespace RENBEBEX.BOL.JSONData
{
    public class Variable
    {
        public long ID;
        public string L;
        public string S;
        public long? UID;
        public string U;
        public double? dMult;
        public double? dMin;
        public double? dMax;
        public long? lDec;
    }
}
