using System;

namespace ValSpeQPEDExport
{
    //
    // Configuration types
    //
    enum CONFIG_TYPE
    {
        /// <summary>
        /// The values are explicit and not contiguous, so casting a number to this enum does not
        /// check that the number is one of the listed codes.
        /// </summary>
        CONFIG_CV   = 1,
        CONFIG_LLC  = 2,
        /// <summary>
        /// 35 does not follow on from 2. Keep it explicit so other members cannot shift it.
        /// </summary>
        CONFIG_SCV = 35
    }
    // cfgAttribute types

    enum CFG_ATTR_TYPE
    {
        /// <summary>
        /// Zero is the default, so a default cfgAttribute has the standard type.
        /// </summary>
        ATTR_STANDARD = 0,
        /// <summary>
        /// These members are implicitly numbered: ATTR_OVERRIDE is 1 and ATTR_ALTERNATE is 2.
        /// Inserting a member before them would renumber them.
        /// </summary>
        ATTR_OVERRIDE,
        ATTR_ALTERNATE
    }

    //
    // cfgAttribute
    // define custom attribute value types

    struct cfgAttribute
    {
        /// <summary>
        /// null in a default instance.
        /// </summary>
        public String attrValue;
        public CFG_ATTR_TYPE attrType;
    };
}
