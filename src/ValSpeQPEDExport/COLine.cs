using System.Collections.Generic;

namespace ValSpeQPEDExport
{
    /// <summary>
    /// This class represents a order line, with what every product reads from its configuration
    /// </summary>
    class COLine
    {
        public int lineno;
        public short product;
        public string description;
        public int sortkey;
        public string itemno;
        public string tag;
        public string sizingnotes;
        public string selectionnotes;
        public string user;
        public string location;
        public string phone;
        public int pedfluidgroup;
        public bool pedunstablefluid;
        public string pedfluidcategory;
        public string pedresult;
        public string pedmessage;
        public string diaUM;
        public string pressUM;
        public string tempUM;
        /// <summary>
        /// The line's CONFIG values by parameter name.
        /// </summary>
        public Dictionary<string, string> config;

        /// <summary>
        /// Every string starts empty and the configuration empty, so an unread line exports blanks.
        /// </summary>
        public COLine()
        {
            description = string.Empty;
            itemno = string.Empty;
            tag = string.Empty;
            sizingnotes = string.Empty;
            selectionnotes = string.Empty;
            user = string.Empty;
            location = string.Empty;
            phone = string.Empty;
            pedfluidcategory = string.Empty;
            pedresult = string.Empty;
            pedmessage = string.Empty;
            diaUM = string.Empty;
            pressUM = string.Empty;
            tempUM = string.Empty;
            config = new Dictionary<string, string>();
        }
    }
}
