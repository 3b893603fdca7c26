
/*
 * Holds one order line's valve selections as plain strings and configurable attributes, each
 * attribute pairing a value with a type, plus a parallel set of mapped strings. The constructor
 * resets every field to empty text or the standard type, so a new line carries no selection until
 * other code fills it in.
 */
namespace ValSpeQPEDExport
{
    /// <summary>
    /// This class represents a order line of valves configured in LLC Disc Check Line
    /// </summary>
    class COLineLlc : COLine
    {
        // These variable is used to store the values of attributes only used for LLC Discharge Valve
        public int seriesid;
        public string series;
        public string model;
        /// <summary>
        /// Mounting is the one attribute here with no mapped counterpart.
        /// </summary>
        public cfgAttribute mounting;
        public cfgAttribute size;
        public cfgAttribute range;
        public cfgAttribute rating;
        public cfgAttribute endconnection;
        public cfgAttribute construction;
        public cfgAttribute bolting;
        public string mappedmodel;
        public string mappedsize;
        public string mappedrange;
        public string mappedrating;
        public string mappedendconnection;
        public string mappedconstruction;
        public string mappedbolting;

        public COLineLlc()
        {
            seriesid = 0;
            series = string.Empty;
            model = string.Empty;
            // Members are written on the field without creating an instance first, which needs
            // cfgAttribute to be a value type; as a reference type, the field would be null and
            // this line would throw.
            mounting.attrValue = string.Empty;
            mounting.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            size.attrValue = string.Empty;
            size.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            range.attrValue = string.Empty;
            range.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            rating.attrValue = string.Empty;
            rating.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            endconnection.attrValue = string.Empty;
            endconnection.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            construction.attrValue = string.Empty;
            construction.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            bolting.attrValue = string.Empty;
            bolting.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            mappedmodel = string.Empty;
            mappedsize = string.Empty;
            mappedrange = string.Empty;
            mappedrating = string.Empty;
            mappedendconnection = string.Empty;
            mappedconstruction = string.Empty;
            mappedbolting = string.Empty;
        }
    }
}
