/*
 * Declares plain value-type records nested in QSRC. Each is a set of public fields with no methods
 * and no checks, carrying customer, price, curve, discount, inspection-plan, note, paint, impact,
 * revision and reporting data for other code. Because they are structs, assigning one or reading
 * it out of a collection yields a copy, so changing that copy leaves the stored value as it was. A
 * default instance has null strings, zero numbers and false flags, so readers must expect nulls in
 * any field that was not set.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Security;
using System.Windows.Forms;
using System.Windows;
using System.Data.OleDb;


namespace LorraRex
{
    public partial class QSRC : System.ComponentModel.Component
    {

        #region Structures

        /// <summary>
        /// Holds a name and a contact, up to four free address lines, and city, state, zip and
        /// country, all as text with no length or format rules.
        /// </summary>
        public struct typeCUSTOMER
        {

            #region Properties

            public string name;

            public string address1;

            public string address2;

            public string address3;

            public string address4;

            public string city;

            public string state;

            public string zip;

            public string country;

            public string contact;

            #endregion

        }

        /// <summary>
        /// Three integer sort keys sit next to text fields. Every price, charge, discount and
        /// multiplier value is a string, so any sum or comparison needs parsing first, and an unset
        /// value is null, not zero.
        /// </summary>
        public struct typeComponentPrice
        {

            #region Properties

            public int nSort;

            public int nComponentSort;

            public int nSubSort;

            public string szCateogory;

            public string szComponent;

            public string szSubComponent;

            public string szSubComponentCharge;

            public string szSubComponentNet;

            public string szListPrice;

            public string szCNPrice;

            public string szDiscount;

            public string szNet;

            /// <summary>
            /// CN Multiplier for absolute IEE Price indicator
            /// </summary>
            public string szCNMultiplier;


            #endregion

        }

        /// <summary>
        /// One point of a curve keyed by an integer percent of travel, with separate double values
        /// for fill and exhaust and a time value; nothing here limits nPctTravel to any range.
        /// </summary>
        public struct typeCurveActuator
        {

            #region Properties

            public int nPctTravel;

            public double fCVCurvefill;

            public double fCVCurveExhaust;

            public double fTimeValue;

            #endregion

        }

        /// <summary>
        /// Pairs a base curve value with eight condition values at one travel percentage. The eight
        /// are separate fields, not an array, so code that loops over conditions must name each
        /// field, and a ninth condition would need a new field.
        /// </summary>
        public struct typeCurvePoint
        {

            #region Properties

            public int nPctTravel;

            public double fCVCurve;

            public double fCond1Cv;

            public double fCond2Cv;

            public double fCond3Cv;

            public double fCond4Cv;

            public double fCond5Cv;

            public double fCond6Cv;

            public double fCond7Cv;

            public double fCond8Cv;

            #endregion

        }

        /// <summary>
        /// Of its six fields only the discount percent is numeric, a double; the level, filter
        /// component and filter value are all kept as text.
        /// </summary>
        public struct typeDiscountComponent
        {
            #region Properties

            public string szTName;

            public string szTDescription;

            public string szTDiscountLevel;

            public string szTFilterComponent;

            public string szTFilterValue;

            public double fTDiscountPercent;
            #endregion
        }

        /// <summary>
        /// A 64-bit order key plus three strings for component, option and exception text; a
        /// default instance has order 0 and null strings.
        /// </summary>
        public struct typeException
        {
            public long nComponentOrder;
            public string szComponent;
            public string szOption;
            public string szException;
        }

        public struct typeITP
        {

            #region Properties

            public int nITP_ID;

            public int nITypeID;

            public string sITP_Title;

            public string sDesignation;

            public string sValidFor;

            public int iConfigratorID;

            #endregion

        }

        /// <summary>
        /// Name, contact and schedule are repeated for three ORG groups as nine separate fields, so
        /// the number of groups is fixed at three; the partial and percent inspection values are
        /// strings, not numbers.
        /// </summary>
        public struct typeITPHeaders
        {

            #region Properties

            public int nITP_ID;

            public int nITP_TYPE_ID;

            public string sIDesignation;

            public string sITitle;

            public string sORG1name;

            public string sORG2name;

            public string sORG3name;

            public string sORG1Contact;

            public string sORG2Contact;

            public string sORG3Contact;

            public string sORG1Schedule;

            public string sORG2Schedule;

            public string sORG3Schedule;

            public string sComment;

            public string sPartialInsp;

            public string sPercentInsp;

            public string sInsp_RealeaseNotes;

            public string sRealeaseNotes_Packing;

            public string sRev;

            #endregion

        }

        public struct typeITPList
        {
            #region Properties

            public string sDesc;

            public string sValidFor;

            #endregion

        }

        /// <summary>
        /// Carries category, sub-category and sub-sub-category ids with the first two names.
        /// dPercent is declared as a string despite its prefix, so it can hold any text.
        /// </summary>
        public struct typeITPOptions
        {

            #region Properties

            public int nIOptionID;

            public int iCategoryID;

            public string sCategory;

            public int iSubCategoryID;

            public string sSubCategory;

            public int iSubSubCategoryID;

            public string sIStandard;

            public string sIProcedure;

            public string sRequirment;

            public string sDoc;

            public string sRec;

            public string dPercent;

            public string sORG1WH;

            public string sORG2WH;

            public string sORG3WH;

            public string sCritria;

            public string sSamplePlan;

            public string sRev;

            #endregion
        }

        /// <summary>
        /// Four strings and one flag; IsGeneric is false in a new instance.
        /// </summary>
        public struct typeLangControl
        {

            #region Properties

            public string EncodedParm;

            public string EncodedTable;

            public string EncodedField;

            public string DecodedField;

            public bool IsGeneric;

            #endregion
        }

        /// <summary>
        /// Every field is text, szNotePrice and szNoteID included, and szNoteReference and
        /// szNoteRef are two separate fields.
        /// </summary>
        public struct typeNote
        {

            #region Properties

            public string szNoteType;

            public string szNoteCategory;

            public string szNoteReference;

            public string szNoteSubject;

            public string szNoteText;

            public string szNoteRef;

            public string szNotePrice;

            public string szNoteID;

            #endregion

        }

        /// <summary>
        /// Three text values sit next to three 64-bit ids for the plan, the prep and the paint, and
        /// the ids are 0 when not set.
        /// </summary>
        public struct typePaintNote
        {

            #region Properties

            public string szProcedure;

            public string szPrep;

            public string szPaint;

            public string szNoteRef;

            public long lQPlanID;

            public long lPrepID;

            public long lPaintID;

            #endregion
        }

        /// <summary>
        /// The BOB and routing impact flags default to false; the three ORG fields and the group
        /// are text.
        /// </summary>
        public struct typeQPImpact
        {

            #region Properties

            public int iCategoryID;

            public string sCategory;

            public string sQRequirment;

            public bool bBOBImpact;

            public bool bRoutingImpact;

            public string sStandard;

            public string sAcceptance;

            public string sProc;

            public string sORG1;

            public string sORG2;

            public string sORG3;

            public string sGrp;

            #endregion

        }

        /// <summary>
        /// Records one change: a 64-bit revision number, the user, dates and description as text,
        /// and the property name with its old and new values, both strings, so values of any type
        /// must be turned into text to fit.
        /// </summary>
        public struct typeRevision
        {

            #region Properties

            public long nRevision;

            public string szUserRevision;

            public string szUserRevisionDate;

            public string szRevDate;

            public string szRevUser;

            public string szRevDesc;

            public string szPropertyName;

            public string szOldValue;

            public string szNewValue;

            #endregion
        }

        /// <summary>
        /// TRS Reporting Structure
        /// </summary>
        public struct typeTRS
        {

            #region Properties

            /// <summary>
            /// TRS_ID
            /// </summary>
            public long TRS_ID;

            /// <summary>
            /// Line_No
            /// </summary>
            public long Line_No;

            /// <summary>
            /// MODEL_ID
            /// </summary>
            public long MODEL_ID;
               /// <summary>
            /// Model_Ref
            /// </summary>
            public string Model_Ref;

            /// <summary>
            /// TRS_OK
            /// </summary>
            public Boolean TRS_ok;

              /// <summary>
            /// gs_trsver
            /// </summary>
            public string TRS_Application_Ref;

            /// <summary>
            /// Configurator_ID
            /// </summary>
            public long Configurator_ID;

            /// <summary>
            /// Configurator_Subtype_ID
            /// </summary>
            public long Configurator_Subtype_ID;

            /// <summary>
            /// TRS_Application_ID
            /// </summary>
            public long TRS_Application_ID;

            /// <summary>
            /// Agency_ID
            /// </summary>
            public long AGENCY_ID;

            /// <summary>
            /// AGENCY_Ref
            /// </summary>
            public string AGENCY_Ref;
            



            #endregion

        }

        #endregion

    }

}
