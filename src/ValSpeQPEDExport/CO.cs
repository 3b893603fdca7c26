/*
 * Holds one quote's header as plain text fields: the customer's references and notes, the project
 * and end-user details, and the customer's name, postal address and contact. Nothing here
 * validates, converts or links the fields.
 */
namespace ValSpeQPEDExport
{
    /// <summary>
    /// This class represents the quote header and its customer
    /// </summary>
    class CO
    {
        /// <summary>
        /// Every field is public and unchecked, so any of them can be set back to null after
        /// construction.
        /// </summary>
        public string custno;
        public string custpo;
        public string rfqno;
        public string custnotes;
        public string projectname;
        public string endusername;
        public string enduserlocation;
        public string factoryrefno;
        /// <summary>
        /// Kept as a string rather than a DateTime, so this class neither parses nor formats the
        /// date.
        /// </summary>
        public string projectdate;
        public string custname;
        /// <summary>
        /// The four free address lines are separate from city, stateprovince, postalcode and
        /// country below.
        /// </summary>
        public string custaddr1;
        public string custaddr2;
        public string custaddr3;
        public string custaddr4;
        public string city;
        public string stateprovince;
        public string postalcode;
        public string country;
        public string contact;

        /// <summary>
        /// Every field starts empty, so a quote without a customer exports blanks rather than null.
        /// </summary>
        public CO()
        {
            custno = string.Empty;
            custpo = string.Empty;
            rfqno = string.Empty;
            custnotes = string.Empty;
            projectname = string.Empty;
            endusername = string.Empty;
            enduserlocation = string.Empty;
            factoryrefno = string.Empty;
            projectdate = string.Empty;
            custname = string.Empty;
            custaddr1 = string.Empty;
            custaddr2 = string.Empty;
            custaddr3 = string.Empty;
            custaddr4 = string.Empty;
            city = string.Empty;
            stateprovince = string.Empty;
            postalcode = string.Empty;
            country = string.Empty;
            contact = string.Empty;
        }
    }
}
