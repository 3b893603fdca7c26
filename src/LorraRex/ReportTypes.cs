/*
 * Declares three plain value-type records with public fields and no behaviour: report settings, a
 * line item and a language entry. Being structs, they are copied on assignment, so edits made to a
 * copy never reach the original.
 */
using System;
using System.Windows.Forms;

namespace LorraRex
{
    /// <summary>
    /// typeReportData
    /// </summary>
    public struct typeReportData
    {
        public bool bchecked;
        public string name;
        public string filename;
        public string codekey;
        public string category;
        public string breakkey;
        public string printername;
        public string printport;
        public string printdriver;
        public string type;
    }

    /// <summary>
    /// typeLineItem
    /// </summary>
    public struct typeLineItem
    {
        public long lineno;
        public String description;
        public long configtype;
    }
    /// <summary>
    /// typeLanguage
    /// </summary>
    public struct typeLanguage
    {
        public long id;
        public String local_desc;
        public String language_desc;
    }

}
