
/*
 * Holds one order line's valve choices as configurable attributes, each pairing a value with a
 * type, plus mapped strings for some of them. The constructor starts every attribute as empty text
 * with the standard type and every mapped string as empty, so nothing is selected until other code
 * assigns values. Here the model is an attribute, not a plain string as in the LLC line.
 */
namespace ValSpeQPEDExport
{
    /// <summary>
    /// This class represents a order line of VXI valves
    /// </summary>
    class COLineScv : COLine
    {
        public int seriesid;
        public string series;
        public cfgAttribute  model;
        /// <summary>
        /// Bonnet type, trim type, seat ring type and outlet schedule have no mapped strings;
        /// model, size, rating, end connection, body material and bolting each do.
        /// </summary>
        public cfgAttribute bonnettype;
        public cfgAttribute trimtype;
        public cfgAttribute seatringtype;
        public cfgAttribute size;
        public cfgAttribute rating;
        public cfgAttribute endconnection;
        public cfgAttribute outletschedule;
        public cfgAttribute bodymatl;
        public cfgAttribute bolting;
        public string mappedmodel;
        public string mappedsize;
        public string mappedrating;
        public string mappedendconnection;
        public string mappedbodymatl;
        public string mappedbolting;

        public COLineScv()
        {
            seriesid = 0;
            series = string.Empty;
            // Setting members directly on an unconstructed field works only while cfgAttribute is
            // a value type; if it became a reference type, this line would throw.
            model.attrValue = string.Empty;
            model.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            bonnettype.attrValue  = string.Empty;
            bonnettype.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            trimtype.attrValue =  string.Empty;
            trimtype.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            seatringtype.attrValue = string.Empty;
            seatringtype.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            size.attrValue = string.Empty;
            size.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            rating.attrValue = string.Empty;
            rating.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            endconnection.attrValue = string.Empty;
            endconnection.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            outletschedule.attrValue = string.Empty;
            outletschedule.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            bodymatl.attrValue = string.Empty;
            bodymatl.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            bolting.attrValue = string.Empty;
            bolting.attrType = CFG_ATTR_TYPE.ATTR_STANDARD;
            mappedmodel = string.Empty;
            mappedsize = string.Empty;
            mappedrating = string.Empty;
            mappedendconnection = string.Empty;
            mappedbodymatl = string.Empty;
            mappedbolting = string.Empty;

        }
    }
}
