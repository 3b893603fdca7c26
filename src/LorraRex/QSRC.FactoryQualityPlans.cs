/*
 * Reads quote parameters as numbers and builds two sets of quality data on the shared QSRC
 * component: the accessory exception list and the factory quality plan. LoadAccyItemExceptions
 * clears m_ExceptionArray and makes one CheckCustom call per accessory field, grouped by
 * component. LaodFactoryQPlans finds the quote's inspection test plan on m_vnxconn and looks up
 * its type description on m_mnssconn. It then passes the comma-joined option IDs to
 * load_FactoryQP_Proc, which rebuilds m_FactoryQPlan as one FactoryQPlan whose test flags and
 * organisation names follow from the option titles. ToNumericList normalises each ID list before
 * it is concatenated into SQL text, and every loader reports failures through ExceptionHandler,
 * ending the process outside iAppMode 0.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq.Expressions;
using System.Windows.Forms;

using System.Diagnostics;

namespace LorraRex
{
    public partial class QSRC : System.ComponentModel.Component
    {
        /// <summary>
        /// Converts the text returned by GetParmValue to a 64-bit integer. Any failure is swallowed
        /// and gives 0, including empty text, non-numeric text or a value outside the long range. A
        /// caller therefore cannot tell a stored 0 from a missing or unreadable value.
        /// </summary>
        public long GetParmValueL(string szvalue)
        {
            long nResult = 0;
            try
            {
                // Convert.ToInt64 on a string accepts surrounding white space and a leading sign
                // but no decimal point, so "12.5" throws and the method returns 0.
                nResult = System.Convert.ToInt64(GetParmValue(szvalue));
            }
            catch (Exception ex)
            {
            }
            return nResult;
        }
        /// <summary>
        /// Works like GetParmValueL but narrows to int. A value that fits a long but not an int,
        /// such as 3000000000, throws OverflowException and also comes back as 0.
        /// </summary>
        public int GetParmValueI(string szvalue)
        {
            int nResult = 0;
            try
            {
                nResult = System.Convert.ToInt32(GetParmValue(szvalue));
            }
            catch (Exception ex)
            {
                nResult = 0;
            }
            return nResult;
        }
        /// <summary>
        /// Rebuilds m_ExceptionArray by passing one typeException through a long run of CheckCustom
        /// calls. Each call takes a flag parameter name, the name of the parameter that holds the
        /// configured value, and a display label. The component order and name set on cException
        /// before each group are what every call in that group receives.
        /// </summary>
        private void LoadAccyItemExceptions()
        {
            typeException cException;
            try
            {
                // Clearing first drops whatever m_ExceptionArray held from an earlier call before
                // any check runs.
                m_ExceptionArray.Clear();
                // A single instance serves all groups. Because it is passed by ref, CheckCustom
                // may replace it, and the later groups then continue with whatever value it left,
                // changing only the order and name fields.
                cException = new typeException();
                // Component orders used here are 6, 8 and 9 through 15. Order and name are always
                // set together, so every call in a group sees a matching pair.
                cException.nComponentOrder = 6L;
                cException.szComponent = "Actuator";

                // Actuator values are read from Parameters.Sizing paths, while the accessory
                // groups below read from Parameters.Configuration paths or short component names.
                CheckCustom("Special.Actuator.bActuatorType", "Parameters.Sizing.ValveActuator.Actuator.svsType", "Actuator Type", ref cException);
                CheckCustom("Special.Actuator.bFailPosition", "Parameters.Sizing.ValveActuator.Actuator.svsFailPosition", "Fail Position", ref cException);
                CheckCustom("Special.Actuator.bAction", "Parameters.Sizing.ValveActuator.Actuator.svsAction", "Action", ref cException);
                CheckCustom("Special.Actuator.bModel", "Parameters.Sizing.ValveActuator.Actuator.svsModel", "Model", ref cException);
                CheckCustom("Special.Actuator.bSize", "Parameters.Sizing.ValveActuator.Actuator.svsSize", "Size", ref cException);
                CheckCustom("Special.Actuator.bSpringRange", "Parameters.Sizing.ValveActuator.Actuator.svsSpringRange", "Spring Range", ref cException);
                CheckCustom("Special.Actuator.bMountingPosition", "Parameters.Sizing.ValveActuator.Actuator.svsMounting", "Mounting Position", ref cException);

                cException.nComponentOrder = 8L;
                cException.szComponent = "Reducers";
                // Reducer checks cover the inlet side first and then the outlet side. Each side
                // has a type, a large and a small end size, a pipe schedule and a material.
                CheckCustom("Special.Reducers.bInletType", "Parameters.Configuration.Accessories.Reducers.Welded.sInletType", "Inlet Type", ref cException);
                CheckCustom("Special.Reducers.bInletLargeEnd", "Parameters.Configuration.Accessories.Reducers.Welded.fPipingInLrSize", "Inlet Large Size", ref cException);
                CheckCustom("Special.Reducers.bInletSmallEnd", "Parameters.Configuration.Accessories.Reducers.Welded.fPipingInSmSize", "Inlet Small Size", ref cException);
                CheckCustom("Special.Reducers.bInletSchedule", "Parameters.Configuration.Accessories.Reducers.Welded.sInletPipeSchedule", "Inlet Pipe Schedule", ref cException);
                CheckCustom("Special.Reducers.bInletMaterial", "Parameters.Configuration.Accessories.Reducers.Welded.sInletMaterial", "Inlet Material", ref cException);

                CheckCustom("Special.Reducers.bOutletType", "Parameters.Configuration.Accessories.Reducers.Welded.sOutletType", "Outlet Type", ref cException);
                CheckCustom("Special.Reducers.bOutletLargeEnd", "Parameters.Configuration.Accessories.Reducers.Welded.fPipingOutLrSize", "Outlet Large Size", ref cException);
                CheckCustom("Special.Reducers.bOutletSmallEnd", "Parameters.Configuration.Accessories.Reducers.Welded.fPipingOutSmSize", "Outlet Small Size", ref cException);
                CheckCustom("Special.Reducers.bOutletSchedule", "Parameters.Configuration.Accessories.Reducers.Welded.sOutletPipeSchedule", "Outlet Pipe Schedule", ref cException);
                CheckCustom("Special.Reducers.bOutletMaterial", "Parameters.Configuration.Accessories.Reducers.Welded.sOutletMaterial", "Outlet Material", ref cException);


                cException.nComponentOrder = 9L;
                cException.szComponent = "Positioner";
                // The first eleven positioner values come from full Parameters.Configuration paths
                // and the following twelve from short Positioner.* names. The agency and approval
                // entries switch back to full paths, and enclosure rating uses a short name again.
                CheckCustom("Special.Positioner.bType", "Parameters.Configuration.Accessories.Positioner.svsPositionerType", "Type", ref cException);
                CheckCustom("Special.Positioner.bMfg", "Parameters.Configuration.Accessories.Positioner.svsMfg", "Manufacturer", ref cException);
                CheckCustom("Special.Positioner.bModel", "Parameters.Configuration.Accessories.Positioner.svsModel", "Model", ref cException);
                CheckCustom("Special.Positioner.bInputSignal", "Parameters.Configuration.Accessories.Positioner.svsInputSignal", "Input Signal", ref cException);
                CheckCustom("Special.Positioner.bAction", "Parameters.Configuration.Accessories.Positioner.svsAction", "Action", ref cException);
                CheckCustom("Special.Positioner.bCamCharacter", "Parameters.Configuration.Accessories.Positioner.svsCamChar", "Cam Character", ref cException);
                CheckCustom("Special.Positioner.bAirConnection", "Parameters.Configuration.Accessories.Positioner.svsAirConn", "Air Connection", ref cException);
                CheckCustom("Special.Positioner.bElecConnection", "Parameters.Configuration.Accessories.Positioner.svsElecConn", "Electrical Connection", ref cException);
                CheckCustom("Special.Positioner.bRange", "Parameters.Configuration.Accessories.Positioner.svsRange", "Range", ref cException);
                CheckCustom("Special.Positioner.bAirset", "Parameters.Configuration.Accessories.Positioner.svsAirset", "Airset", ref cException);
                CheckCustom("Special.Positioner.bAirsetGauge", "Parameters.Configuration.Accessories.Positioner.svsAirsetGauge", "Airset Gauge", ref cException);
                CheckCustom("Special.Positioner.bPneumatics", "Positioner.svsPneumatics", "Pneumatics", ref cException);
                CheckCustom("Special.Positioner.bPositionTransmit", "Positioner.svsPositionTransmit", "Position Transmit", ref cException);
                CheckCustom("Special.Positioner.bTropicalization", "Positioner.svsTropicalization", "Tropicalization", ref cException);
                CheckCustom("Special.Positioner.bRemoteMount", "Positioner.svsRemoteMount", "Remote Mount", ref cException);
                CheckCustom("Special.Positioner.bMountingKit", "Positioner.svsMountingKit", "Mounting Kit", ref cException);
                CheckCustom("Special.Positioner.bDiagnosticLevel", "Positioner.svsDiagLevel", "Diagnostic Level", ref cException);
                CheckCustom("Special.Positioner.bDoubleActing", "Positioner.svsDoubleActing", "Double Acting", ref cException);
                CheckCustom("Special.Positioner.bOffShoreService", "Positioner.svsOffShoreService", "Off-Shore Service", ref cException);
                CheckCustom("Special.Positioner.bOptionBoard", "Positioner.svsOptionBoard", "Option Board", ref cException);
                // Splitter Block is passed Parameters.Specials.bPositioner as its flag name
                // instead of a Special.Positioner flag.
                CheckCustom("Parameters.Specials.bPositioner", "Positioner.svsSplitterBlock", "Splitter Block", ref cException);
                CheckCustom("Special.Positioner.bLightningProtection", "Positioner.svsLightningProtection", "Lightning Protection", ref cException);
                // Model Number is passed the same Special.Positioner.bModel flag name as the Model
                // check above, but with a different value parameter.
                CheckCustom("Special.Positioner.bModel", "Positioner.svsModelNumber", "Model Number", ref cException);
                CheckCustom("Special.Positioner.bAgency", "Parameters.Configuration.Accessories.Positioner.svsAgency", "Agency", ref cException);
                CheckCustom("Special.Positioner.bApproval", "Parameters.Configuration.Accessories.Positioner.svsApproval", "Approval", ref cException);
                CheckCustom("Special.Positioner.bApprovalDesc", "Parameters.Configuration.Accessories.Positioner.svsApprovalDesc", "Approval Description", ref cException);
                CheckCustom("Special.Positioner.bApprovalNote", "Parameters.Configuration.Accessories.Positioner.svsApprovalNote", "Approval Note", ref cException);
                CheckCustom("Special.Positioner.bEnclosureRating", "Positioner.svsEnclosureRating", "Enclosure Rating", ref cException);

                cException.nComponentOrder = 10L;
                cException.szComponent = "Transducer";
                // Every transducer value is read from a short Transducer.* parameter name paired
                // with a Special.Transducer flag of the same suffix.
                CheckCustom("Special.Transducer.bMfg", "Transducer.svsMfg", "Manufacturer", ref cException);
                CheckCustom("Special.Transducer.bModel", "Transducer.svsModel", "Model", ref cException);
                CheckCustom("Special.Transducer.bAction", "Transducer.svsAction", "Action", ref cException);
                CheckCustom("Special.Transducer.bAirConnection", "Transducer.svsAirConnection", "Air Connection", ref cException);
                CheckCustom("Special.Transducer.bElecConnection", "Transducer.svsElecConnection", "Electrical Connection", ref cException);
                CheckCustom("Special.Transducer.bMount", "Transducer.svsMount", "Mount", ref cException);
                CheckCustom("Special.Transducer.bInputSignal", "Transducer.svsInputSignal", "Input Signal", ref cException);
                CheckCustom("Special.Transducer.bOutputSignal", "Transducer.svsOutputSignal", "Output Signal", ref cException);
                CheckCustom("Special.Transducer.bRange", "Transducer.svsRange", "Range", ref cException);
                CheckCustom("Special.Transducer.bAirset", "Transducer.svsAirset", "Airset", ref cException);
                CheckCustom("Special.Transducer.bAirsetGauge", "Transducer.svsAirsetGauge", "Airset Gauge", ref cException);
                CheckCustom("Special.Transducer.bAgency", "Transducer.svsAgency", "Agency", ref cException);
                CheckCustom("Special.Transducer.bApproval", "Transducer.svsApproval", "Approval", ref cException);
                CheckCustom("Special.Transducer.bApprovalDesc", "Transducer.svsApprovalDesc", "Approval Description", ref cException);
                CheckCustom("Special.Transducer.bApprovalNote", "Transducer.svsApprovalNote", "Approval Note", ref cException);
                CheckCustom("Special.Transducer.bEnclosureRating", "Transducer.svsEnclosureRating", "Enclosure Rating", ref cException);


                cException.nComponentOrder = 11L;
                cException.szComponent = "Solenoid";
                // Solenoid checks use the same flag and value naming as the transducer group, with
                // labels such as Solenoid Valve Cv differing from the parameter suffix.
                CheckCustom("Special.Solenoid.bType", "Solenoid.svsType", "Type", ref cException);
                CheckCustom("Special.Solenoid.bMfg", "Solenoid.svsMfg", "Manufacturer", ref cException);
                CheckCustom("Special.Solenoid.bPosition", "Solenoid.svsPosition", "Position", ref cException);
                CheckCustom("Special.Solenoid.bAction", "Solenoid.svsAction", "Action", ref cException);
                CheckCustom("Special.Solenoid.bVoltage", "Solenoid.svsVoltage", "Voltage", ref cException);
                CheckCustom("Special.Solenoid.bValveSize", "Solenoid.svsValveSize", "Solenoid Valve Size", ref cException);
                CheckCustom("Special.Solenoid.bRatedCv", "Solenoid.svsRatedCv", "Solenoid Valve Cv", ref cException);
                CheckCustom("Special.Solenoid.bMaxShutoff", "Solenoid.svsMaxShutoff", "Max Shutoff", ref cException);
                CheckCustom("Special.Solenoid.bAirConnection", "Solenoid.svsAirConnection", "Air Connection", ref cException);
                CheckCustom("Special.Solenoid.bElecConnection", "Solenoid.svsElecConnection", "Electrical Connection", ref cException);
                CheckCustom("Special.Solenoid.bModel", "Solenoid.svsModel", "Model", ref cException);
                CheckCustom("Special.Solenoid.bAgency", "Solenoid.svsAgency", "Agency", ref cException);
                CheckCustom("Special.Solenoid.bApproval", "Solenoid.svsApproval", "Approval", ref cException);
                CheckCustom("Special.Solenoid.bApprovalDesc", "Solenoid.svsApprovalDesc", "Approval Description", ref cException);
                CheckCustom("Special.Solenoid.bApprovalNote", "Solenoid.svsApprovalNote", "Approval Notation", ref cException);
                CheckCustom("Special.Solenoid.bEnclosureRating", "Solenoid.svsEnclosureRating", "Enclosure Rating", ref cException);
                
                cException.nComponentOrder = 12L;
                cException.szComponent = "Switch";
                // Two switches are described by separate type and indicate entries, numbered 1 and
                // 2 in both the flag and the value names.
                CheckCustom("Special.Switch.bMfg", "Switch.svsMfg", "Manufacturer", ref cException);
                CheckCustom("Special.Switch.bModel", "Switch.svsModel", "Model", ref cException);
                CheckCustom("Special.Switch.bSwitch1Type", "Switch.svsSwitch1Type", "Switch Type 1", ref cException);
                CheckCustom("Special.Switch.bSwitch1Indicate", "Switch.svsSwitch1Indicate", "Switch Indicate 1", ref cException);                
                CheckCustom("Special.Switch.bSwitch2Type", "Switch.svsSwitch2Type", "Switch Type 2", ref cException);
                CheckCustom("Special.Switch.bSwitch2Indicate", "Switch.svsSwitch2Indicate", "Switch Indicate 2", ref cException);
                CheckCustom("Special.Switch.bElecConnection", "Switch.svsElecConnection", "Electrical Connection", ref cException);
                CheckCustom("Special.Switch.bElectrical", "Switch.svsElectrical", "Electrical", ref cException);
                CheckCustom("Special.Switch.bAgency", "Switch.svsAgency", "Agency", ref cException);
                CheckCustom("Special.Switch.bApproval", "Switch.svsApproval", "Approval", ref cException);
                CheckCustom("Special.Switch.bApprovalDesc", "Switch.svsApprovalDesc", "Approval Description", ref cException);
                CheckCustom("Special.Switch.bApprovalNote", "Switch.svsApprovalNote", "Approval Notation", ref cException);
                CheckCustom("Special.Switch.bEnclosureRating", "Switch.svsEnclosureRating", "Enclosure Rating", ref cException);

                cException.nComponentOrder = 13L;
                cException.szComponent = "Booster";
                // The booster group has the fewest entries: manufacturer, model, air connection
                // and the two pressure limits.
                CheckCustom("Special.Booster.bMfg", "Booster.svsMfg", "Manufacturer", ref cException);
                CheckCustom("Special.Booster.bModel", "Booster.svsModel", "Model", ref cException);
                CheckCustom("Special.Booster.bAirConnection", "Booster.svsAirConnection", "Air Connection", ref cException);
                CheckCustom("Special.Booster.bMaxInputPress", "Booster.svsMaxInputPress", "Max Input Pressure", ref cException);
                CheckCustom("Special.Booster.bMaxOutputPress", "Booster.svsMaxOutputPress", "Max Output Pressure", ref cException);

                cException.nComponentOrder = 14L;
                cException.szComponent = "Tubing";
                // Tubing and the additional airset take their flags from Parameters.Specials
                // rather than from Special.* names.
                CheckCustom("Parameters.Specials.bTubeType", "Tubing.svsFittingTypeMatl", "Fitting Type", ref cException);
                CheckCustom("Parameters.Specials.bTubeFit", "Tubing.svsFittingSize", "Fitting Size", ref cException);
                CheckCustom("Parameters.Specials.bTubeGauge", "Tubing.svsGaugeScale", "Tubing Gauge", ref cException);
                CheckCustom("Parameters.Specials.bTubeMat", "Tubing.svsTubingMatl", "Tubing Material", ref cException);

                cException.nComponentOrder = 15L;
                cException.szComponent = "Additional Airset";
                // Both airset values are passed the same bAirSet flag name.
                CheckCustom("Parameters.Specials.bAirSet", "Airset.svsAirset", "Airset", ref cException);
                CheckCustom("Parameters.Specials.bAirSet", "Airset.svsAirsetGaugeType", "Airset Gauge",ref cException);
            }
            catch (System.Exception ex)
            {
                // In iAppMode 0 the exception goes to ExceptionHandler.HandleException and
                // execution continues with whatever m_ExceptionArray holds so far. In any other
                // mode the message is logged with the notify icon, VNX file and print start time,
                // and the process ends with exit code 7, so nothing later in the run executes.
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(this.iAppMode, ex, "LoadAccyItemExceptions", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LoadAccyItemExceptions", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
        }
        /// <summary>
        /// Entry point for the factory quality plan. It reads the ITP designation from the
        /// QualityPlans.sITP parameter, collects the option IDs and organisation names of the
        /// matching quote ITP, looks up the ITP type description, and passes everything to
        /// load_FactoryQP_Proc. It uses both m_vnxconn and m_mnssconn, which must already be open
        /// for ExecuteReader to succeed.
        /// </summary>
        public void LaodFactoryQPlans()
        {
            string szValue;
            String szSQL;
            string ITP_ID = "";
            string ITP_TYPE_ID = "";
            string ITP_TYPE_DESC = "";
            string sQualityPlan;


            string sOrg1 = "";
            string sOrg2 = "";
            string sOrg3 = "";

            string SQLPL = "";

            IDataReader datapl = null;
            try
            {
                szValue = GetParmValue("QualityPlans.sITP");
                // An empty designation means no plan is selected. The method returns before
                // touching m_FactoryQPlan, so any plan loaded by an earlier call stays in place.
                if (szValue == "") return;
                // Get the Option Values for this Quote
                szSQL = "SELECT QUOTE_ITP_DETAIL.ITP_ID,QUOTE_ITP_DETAIL.ITP_OPTION_ID, QUOTE_ITP_HEADER.ITP_DESIGNATION , QUOTE_ITP_HEADER.ITP_ORG1_NAME,QUOTE_ITP_HEADER.ITP_ORG2_NAME,QUOTE_ITP_HEADER.ITP_ORG3_NAME, QUOTE_ITP_HEADER.ITP_TYPE_ID ";
                // The join returns one row per option of each header whose designation matches.
                // The designation itself is bound as a parameter, not concatenated.
                szSQL += "FROM QUOTE_ITP_DETAIL INNER JOIN QUOTE_ITP_HEADER ON QUOTE_ITP_DETAIL.ITP_ID = QUOTE_ITP_HEADER.ITP_ID WHERE ";
                szSQL += "QUOTE_ITP_HEADER.ITP_DESIGNATION = ? ";
                OleDbCommand mycommand = new OleDbCommand(szSQL, this.m_vnxconn);
                // OleDb binds parameters by position to each ? marker, so the @ITP_DESIGNATION
                // name is only a label and the order of AddWithValue calls is what matters.
                mycommand.Parameters.AddWithValue("@ITP_DESIGNATION", szValue.ToString());
                OleDbDataReader myreader = mycommand.ExecuteReader();

                sQualityPlan = "";
                // Each row appends its option ID and a comma, while ITP_ID, ITP_TYPE_ID and the
                // three organisation names are overwritten and keep the values of the last row
                // read. With rows for options 5, 12 and 28, sQualityPlan becomes "5,12,28,". If
                // several headers share the designation, the kept values come from whichever row
                // the reader returns last, since the query has no ORDER BY.
                while (myreader.Read())
                {
                    ITP_ID = myreader.GetValue(myreader.GetOrdinal("ITP_ID")).ToString();
                    ITP_TYPE_ID = myreader.GetValue(myreader.GetOrdinal("ITP_TYPE_ID")).ToString();

                    sQualityPlan = sQualityPlan + (myreader.GetValue(myreader.GetOrdinal("ITP_OPTION_ID")).ToString());
                    sQualityPlan = sQualityPlan + ",";

                    sOrg1 = myreader.GetValue(myreader.GetOrdinal("ITP_ORG1_NAME")).ToString();
                    sOrg2 = myreader.GetValue(myreader.GetOrdinal("ITP_ORG2_NAME")).ToString();
                    sOrg3 = myreader.GetValue(myreader.GetOrdinal("ITP_ORG3_NAME")).ToString();

                }
                if (sQualityPlan.Length > 0)
                {
                    // Drops the trailing comma, so "5,12,28," becomes "5,12,28".
                    sQualityPlan = sQualityPlan.Substring(0, sQualityPlan.Length - 1);
                }


                if (!myreader.IsClosed) myreader.Close();

                mycommand.Dispose();


                // 1.3.2023 - Get ITP type, to determine if ITP is Standard or Special
                // 
                SQLPL = "SELECT ITP_TYPE_DESC FROM ITP_TYPE_LNG WHERE ITP_TYPE_ID = " + ToNumericList(ITP_TYPE_ID) + " ";
                // The type id is passed through ToNumericList before being placed into the SQL
                // text. With no rows read above, ITP_TYPE_ID is empty, ToNumericList throws, and
                // control goes to the catch block.
                DbCommand cmdPL = this.m_mnssconn.CreateCommand();
                // The type description is queried on the second connection, m_mnssconn, not on the
                // one used for the quote header above.
                cmdPL.CommandText = SQLPL;
                datapl = cmdPL.ExecuteReader();
                // Only the first returned row is read. Its ITP_TYPE_DESC is later compared with
                // "Special" in load_FactoryQP_Proc to choose the special plan path.
                datapl.Read();
                ITP_TYPE_DESC = datapl.GetValue(datapl.GetOrdinal("ITP_TYPE_DESC")).ToString();

                if (!datapl.IsClosed) datapl.Close();
                cmdPL.Dispose();




                // Passes the option ID list, the ITP header ID, the organisation names from the
                // last header row and the type description.
                load_FactoryQP_Proc(sQualityPlan, ITP_ID, sOrg1, sOrg2, sOrg3, ITP_TYPE_DESC);

            }
            catch (System.Exception ex)
            {
                // Same reporting scheme as LoadAccyItemExceptions: mode 0 reports and returns, and
                // any other mode logs and exits with code 7.
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(this.iAppMode, ex, "LaodFactoryQPlans", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LaodFactoryQPlans", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
            finally
            {
                // Runs even when reading the type row threw, which the Close inside the try would
                // not reach.
                if (datapl != null) datapl.Close();
            }
        }
        /// <summary>
        /// Rewrites a comma-separated list so that each element is the invariant-culture text of a
        /// 64-bit integer. For example, " 5, 012,+28" becomes "5,12,28". An element that is empty,
        /// non-numeric or outside the long range throws FormatException or OverflowException, and
        /// this includes the single empty element an empty input splits into. The exception
        /// propagates to the caller's catch block, and the returned text holds only digits, minus
        /// signs and commas.
        /// </summary>
        private static string ToNumericList(string sList)
        {
            string[] parts = sList.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = System.Convert.ToInt64(parts[i].Trim()).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return string.Join(",", parts);
        }
        /// <summary>
        /// Builds one FactoryQPlan from the given option IDs and replaces the contents of
        /// m_FactoryQPlan with it. Each option's quality plan title decides which test flag is set,
        /// and for matched tests getITP_InspectionPoints supplies per-test organisation names and a
        /// document flag. The header organisation names are plan-wide defaults, and sITPType
        /// decides whether the special loaders run. sOptions must be a non-empty list of integers,
        /// or ToNumericList throws before anything is cleared.
        /// </summary>
        public void load_FactoryQP_Proc(string sOptions, string ITP_ID, string sOrg1nm, string sOrg2nm, string sOrg3nm, string sITPType)
        {
            String szSQL;
            FactoryQPlan cFactoryQPlan = new FactoryQPlan();

            string sOrg1 = "";
            string sOrg2 = "";
            string sOrg3 = "";
            string outDocument = "";
            string sFlag = "";
            bool bDocument;
            
            bDocument = false;
            try
            {

                szSQL = "SELECT ITP_OPTION_M.ITP_OPTION_ID, ITP_QUALITYPLAN.ITP_QUALITYPLAN_TITLE ";
                szSQL += "FROM ITP_OPTION_M INNER JOIN ITP_QUALITYPLAN ON ITP_OPTION_M.ITP_Test_ID = ITP_QUALITYPLAN.ITP_Test_ID ";
                // With "5,12,28" the clause reads IN ( 5,12,28). Ordering by option ID means that
                // when two options share a title, the higher ID is handled last and its
                // organisation values overwrite the earlier ones.
                szSQL = szSQL + "WHERE ITP_OPTION_M.ITP_OPTION_ID IN ( " + ToNumericList(sOptions) + ") ";
                szSQL += "ORDER BY  ITP_OPTION_M.ITP_OPTION_ID ";

                DbCommand dbCommand = m_mnssconn.CreateCommand();
                dbCommand.CommandText = szSQL;
                IDataReader dataReader = dbCommand.ExecuteReader();


                // Cleared only after the query has run, so a failing query leaves the previous
                // plan in place. From here the list stays empty until the Add at the end.
                this.m_FactoryQPlan.Clear();

                // 1.3.2023 - By default, these flags are FALSE...
                // (they ARE sometimes set to TRUE in the loop down below.)
                //
                cFactoryQPlan.bHydroTest = false;
                cFactoryQPlan.bRetainingTest = false;
                cFactoryQPlan.bPlugTest = false;
                cFactoryQPlan.bPackingTest = false;
                cFactoryQPlan.bFinalInspTest = false;
                cFactoryQPlan.bFunctionalTest = false;
                cFactoryQPlan.bStrokingTest = false;
                cFactoryQPlan.bPMICOC = false;
                cFactoryQPlan.bPMITest = false;
                cFactoryQPlan.bNaceCOC = false;
                cFactoryQPlan.bNaceTest = false;

                // 1.3.2023 - Set same ORG1..3 for all ITPs, at first. Later on, might get overriden by
                // Certificate-Level stuff... but use it as a fallback solution
                //
                cFactoryQPlan.sORG1 = sOrg1nm;
                cFactoryQPlan.sORG2 = sOrg2nm;
                cFactoryQPlan.sORG3 = sOrg3nm;

                // The description is stored as given, and only the exact text "Special" selects
                // the special path further down.
                cFactoryQPlan.sITP_Type = sITPType;





                // typeId holds the option ID as text, not the ITP type. The part-level checks
                // below compare it with literal strings, so they match only when the value's
                // ToString yields exactly those digits. Titles are compared with case-sensitive
                // equality, and a title that matches no check is ignored. The locals passed by ref
                // are shared by every getITP_InspectionPoints call, so each call starts with what
                // the previous one left.
                while (dataReader.Read())
                {
                    string qp_titel = dataReader.GetValue(dataReader.GetOrdinal("ITP_QUALITYPLAN_TITLE")).ToString();
                    string typeId = dataReader.GetValue(dataReader.GetOrdinal("ITP_OPTION_ID")).ToString();

                    if (qp_titel == "Hydrostatic Pressure Test")
                    {
                        cFactoryQPlan.bHydroTest = true;
                        // Requests the inspection points for this header and option and copies the
                        // three organisation names and the document flag into the hydro-test
                        // fields. outDocument and sFlag are returned as well but are not stored on
                        // the plan.
                        getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                        cFactoryQPlan.sHydroTest_ORG1 = sOrg1;
                        cFactoryQPlan.sHydroTest_ORG2 = sOrg2;
                        cFactoryQPlan.sHydroTest_ORG3 = sOrg3;
                        cFactoryQPlan.bHydroTest_Doc = bDocument;

                    }

                    // Each whole-test title from here through Stroking Test follows the same
                    // pattern as the hydro test: set its flag, fetch inspection points for this
                    // option, and copy the names and document flag into that test's own fields.
                    if (qp_titel == "Retaining Part Tightness")
                    {
                        cFactoryQPlan.bRetainingTest = true;

                        getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                        cFactoryQPlan.sRetainingTest_ORG1 = sOrg1;
                        cFactoryQPlan.sRetainingTest_ORG2 = sOrg2;
                        cFactoryQPlan.sRetainingTest_ORG3 = sOrg3;
                        cFactoryQPlan.bRetainingTest_Doc = bDocument;

                    }


                    if (qp_titel == "Plug-Seat Leakage Test")
                    {
                        cFactoryQPlan.bPlugTest = true;

                        getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                        cFactoryQPlan.sPlugTest_ORG1 = sOrg1;
                        cFactoryQPlan.sPlugTest_ORG2 = sOrg2;
                        cFactoryQPlan.sPlugTest_ORG3 = sOrg3;
                        cFactoryQPlan.bPlugTest_Doc = bDocument;

                    }

                    if (qp_titel == "Packing Leakage Test")
                    {
                        cFactoryQPlan.bPackingTest = true;


                        getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                        cFactoryQPlan.sPackingTest_ORG1 = sOrg1;
                        cFactoryQPlan.sPackingTest_ORG2 = sOrg2;
                        cFactoryQPlan.sPackingTest_ORG3 = sOrg3;
                        cFactoryQPlan.bPackingTest_Doc = bDocument;

                    }

                    // The title must match this exact casing, with a lowercase "inspection".
                    if (qp_titel == "Final inspection")
                    {
                        cFactoryQPlan.bFinalInspTest = true;

                        getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                        cFactoryQPlan.sFinalInspTest_ORG1 = sOrg1;
                        cFactoryQPlan.sFinalInspTest_ORG2 = sOrg2;
                        cFactoryQPlan.sFinalInspTest_ORG3 = sOrg3;
                        cFactoryQPlan.bFinalInspTest_Doc = bDocument;
                    }

                    if (qp_titel == "Functional Test")
                    {
                        cFactoryQPlan.bFunctionalTest = true;

                        getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                        cFactoryQPlan.sFunctionalTest_ORG1 = sOrg1;
                        cFactoryQPlan.sFunctionalTest_ORG2 = sOrg2;
                        cFactoryQPlan.sFunctionalTest_ORG3 = sOrg3;
                        cFactoryQPlan.bFunctionalTest_Doc = bDocument;
                    }

                    if (qp_titel == "Stroking Test")
                    {
                        cFactoryQPlan.bStrokingTest = true;

                        getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                        // Stroking results go to fields named sStroking_ORG* and bStroking_Doc,
                        // without the "Test" part used by the flag bStrokingTest.
                        cFactoryQPlan.sStroking_ORG1 = sOrg1;
                        cFactoryQPlan.sStroking_ORG2 = sOrg2;
                        cFactoryQPlan.sStroking_ORG3 = sOrg3;
                        cFactoryQPlan.bStroking_Doc = bDocument;
                    }

                    // Any option with this title sets bPMICOC, but only option IDs 28, 29 and 30
                    // set a part-level flag and fetch inspection points. Any other ID leaves the
                    // part fields untouched. For example, option 29 sets bPMICOC and bPMICOC_Trim
                    // and fills the PMICOC_Trim organisation and document fields.
                    if (qp_titel == "PMI Certificate of Compliance")
                    {
                        cFactoryQPlan.bPMICOC = true;

                        // "PMI Body"
                        if (typeId == "28")
                        {
                            cFactoryQPlan.bPMICOC_body = true;

                            getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                            cFactoryQPlan.sPMICOC_body_ORG1 = sOrg1;
                            cFactoryQPlan.sPMICOC_body_ORG2 = sOrg2;
                            cFactoryQPlan.sPMICOC_body_ORG3 = sOrg3;
                            cFactoryQPlan.bPMICOC_body_doc = bDocument;


                        }

                        // "PMI Trim Parts"
                        if (typeId == "29")
                        {
                            cFactoryQPlan.bPMICOC_Trim = true;

                            getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                            cFactoryQPlan.sPMICOC_Trim_ORG1 = sOrg1;
                            cFactoryQPlan.sPMICOC_Trim_ORG2 = sOrg2;
                            cFactoryQPlan.sPMICOC_Trim_ORG3 = sOrg3;
                            cFactoryQPlan.bPMICOC_Trim_doc = bDocument;

                        }

                        // "PMI Bolting"
                        if (typeId == "30")
                        {
                            cFactoryQPlan.bPMICOC_bolting = true;

                            getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                            cFactoryQPlan.sPMICOC_bolting_ORG1 = sOrg1;
                            cFactoryQPlan.sPMICOC_bolting_ORG2 = sOrg2;
                            cFactoryQPlan.sPMICOC_bolting_ORG3 = sOrg3;
                            cFactoryQPlan.bPMICOC_bolting_doc = bDocument;

                        }
                    }

                    // Same scheme for the PMI test report, with option ID 31 for body, 32 for trim
                    // parts and 33 for bolting.
                    if (qp_titel == "PMI Test report")
                    {
                        cFactoryQPlan.bPMITest = true;

                        // "PMI Body"
                        if (typeId == "31")
                        {
                            cFactoryQPlan.bPMITest_body = true;

                            getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                            cFactoryQPlan.sPMITest_body_ORG1 = sOrg1;
                            cFactoryQPlan.sPMITest_body_ORG2 = sOrg2;
                            cFactoryQPlan.sPMITest_body_ORG3 = sOrg3;
                            cFactoryQPlan.bPMITest_body_doc = bDocument;
                        }

                        // "PMI Trim Parts"
                        if (typeId == "32")
                        {
                            cFactoryQPlan.bPMITest_Trim = true;

                            getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                            cFactoryQPlan.sPMITest_Trim_ORG1 = sOrg1;
                            cFactoryQPlan.sPMITest_Trim_ORG2 = sOrg2;
                            cFactoryQPlan.sPMITest_Trim_ORG3 = sOrg3;
                            cFactoryQPlan.bPMITest_Trim_doc = bDocument;
                        }

                        // "PMI Bolting"
                        if (typeId == "33")
                        {
                            cFactoryQPlan.bPMITest_bolting = true;

                            getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                            cFactoryQPlan.sPMITest_bolting_ORG1 = sOrg1;
                            cFactoryQPlan.sPMITest_bolting_ORG2 = sOrg2;
                            cFactoryQPlan.sPMITest_bolting_ORG3 = sOrg3;
                            cFactoryQPlan.bPMITest_bolting_doc = bDocument;
                        }

                        
                    }

                    // For the NACE certificate only the exposed-part case exists, reached through
                    // option 20 or 24. Both IDs write the same fields, so when both are present
                    // option 24, handled later by the ORDER BY, determines the stored names and
                    // document flag.
                    if (qp_titel == "Nace Certificate of Compliance")
                    {
                        cFactoryQPlan.bNaceCOC = true;

                        // "Exposed part"
                        if (typeId == "20" || typeId == "24")
                        {
                            cFactoryQPlan.bNaceCOC_Exposed_part = true;

                            getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                            cFactoryQPlan.sNaceCOC_Exposed_part_ORG1 = sOrg1;
                            cFactoryQPlan.sNaceCOC_Exposed_part_ORG2 = sOrg2;
                            cFactoryQPlan.sNaceCOC_Exposed_part_ORG3 = sOrg3;
                            cFactoryQPlan.bNaceCOC_Exposed_part_doc = bDocument;
                        }
                    }


                    // The NACE test report has two part-level cases: exposed part for options 21
                    // or 25 and exposed bolting for 23 or 27. Any other ID with this title sets
                    // only bNaceTest.
                    if (qp_titel == "Nace Test report")
                    {
                        cFactoryQPlan.bNaceTest = true;


                        // "Exposed part"
                        if (typeId == "21" || typeId == "25")
                        {
                            cFactoryQPlan.bNaceTest_Exposed_part = true;

                            getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                            cFactoryQPlan.sNaceTest_Exposed_part_ORG1 = sOrg1;
                            cFactoryQPlan.sNaceTest_Exposed_part_ORG2 = sOrg2;
                            cFactoryQPlan.sNaceTest_Exposed_part_ORG3 = sOrg3;
                            cFactoryQPlan.bNaceTest_Exposed_part_doc = bDocument;


                        }

                        // "Exposed bolting"
                        if (typeId == "23" || typeId == "27")
                        {
                            cFactoryQPlan.bNaceTest_Exposed_bolts = true;

                            getITP_InspectionPoints(ITP_ID, typeId, ref sOrg1, ref sOrg2, ref sOrg3, ref bDocument, ref outDocument, ref sFlag);
                            cFactoryQPlan.sNaceTest_Exposed_bolts_ORG1 = sOrg1;
                            cFactoryQPlan.sNaceTest_Exposed_bolts_ORG2 = sOrg2;
                            cFactoryQPlan.sNaceTest_Exposed_bolts_ORG3 = sOrg3;
                            cFactoryQPlan.bNaceTest_Exposed_bolts_doc = bDocument;
                        }
                    }
                }

                if (!dataReader.IsClosed) dataReader.Close();

                dbCommand.Dispose();



                // 1.3.2023 - Special ITP
                //
                if (sITPType == "Special")
                {
                    // The flag is set before the two special loaders run and may be cleared again
                    // once they finish. Both loaders are given the header organisation names, not
                    // the per-test names gathered in the loop.
                    cFactoryQPlan.bSpecialFQP = true;

                    // 1.3.2023 - load Special ITP Strings
                    //
                    LoadFactoryQPlan_Special(ITP_ID, sOrg1nm, sOrg2nm, sOrg3nm);


                    // 1.3.2023 - VNX custom options can add new lines to the BOM
                    //
                    LoadFQP_Special_CustomOptions(ITP_ID, sOrg1nm, sOrg2nm, sOrg3nm);


                    // 1.3.2023 - If no special entries were loaded, then set SpecialFQP to false
                    //
                    if (m_fqp_special.Count == 0)
                    {
                        cFactoryQPlan.bSpecialFQP = false;
                    }

                }
                else
                {
                    cFactoryQPlan.bSpecialFQP = false;
                }


                // m_FactoryQPlan was cleared above, and this is the only Add in this method. A
                // failure anywhere earlier skips it, so after such a failure the list holds no
                // plan from this call.
                m_FactoryQPlan.Add(cFactoryQPlan);


            }
            catch (System.Exception ex)
            {
                // As in the other loaders, mode 0 reports the error and continues, possibly with
                // m_FactoryQPlan left empty. Other modes log the message and end the process with
                // exit code 7.
                if (this.iAppMode == 0)
                    ExceptionHandler.HandleException(this.iAppMode, ex, "load_FactoryQP_Proc", "QSRC");
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "load_FactoryQP_Proc", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
        }
    }
}
