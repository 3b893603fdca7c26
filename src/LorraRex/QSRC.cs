/*
 * Holds the data of one loaded order file in public fields and fills them from two Jet databases
 * through OLE DB. The constructors that take no container open the MNSS database, whose folder is
 * read from the registry. LoadFile then points m_vnxconn at a chosen file, checks that its CO
 * table has rows, and fills m_CO, m_CUSTOMER and the project items. LoadQuoteNotes rebuilds
 * m_QuoteNotes from MNSS quality plans and from the file's factory notes. Paint notes are built
 * from m_PaintNoteMap, which LoadPaintNoteMap fills one line at a time. Errors go to
 * ExceptionHandler: mode 0 reports them and carries on, while any other mode logs them and exits
 * with code 7.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;
using System.IO;
using Microsoft.Win32;
using System.Net.Mail;

namespace LorraRex
{
	/// <summary>
	/// Summary description for QSRC.
	/// </summary>
	public partial class QSRC : System.ComponentModel.Component
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public string country;
		public bool m_bFactory;
		public Int64 m_LanguageID;
		public string[] sValidForOrder;
		public bool isFreezed;
		public String SAPLinenumber;
		public String SAPLinenos;

		// Total COLine Data
		public typeCO m_CO;
		/// <summary>
		/// Header values of the CO record are copied here by LoadCO, one field per column, and are
		/// all kept as strings.
		/// </summary>
		public typeCO_LINE m_currentline;
		/// <summary>
		/// Filled by LoadCUSTOMER from the ADDRESSES row with CUST_SEQ = 1. If no such row exists,
		/// it keeps whatever values it already held.
		/// </summary>
		public typeCUSTOMER m_CUSTOMER;
		public String HPGSA_Errorresult;
		public ArrayList m_Last5Revs = new ArrayList();
        public SortedList m_AllSelectedItemNotes = new System.Collections.SortedList();
		public List<typeCOLineCharge> mooneypricing = new List<typeCOLineCharge>();
		public List<string> notesumm_brandlist = new List<string>();
		public ArrayList m_CO_LINES = new ArrayList();
		public SortedList m_CONFIG = new System.Collections.SortedList();

		// Current Revision Data
		public SortedList m_CO_REV = new System.Collections.SortedList();
		public ArrayList m_CO_Revision = new System.Collections.ArrayList();
		public ArrayList m_TRS_Data = new System.Collections.ArrayList();
		public ArrayList m_agency = new System.Collections.ArrayList();
		public ArrayList m_ActuatorCurvePoints = new System.Collections.ArrayList();
		public ArrayList m_Revisions = new System.Collections.ArrayList();
		public ArrayList m_CurrentComponentPrices = new System.Collections.ArrayList();
		/// <summary>
		/// Note lists hold typeNote values.
		/// </summary>
		public ArrayList m_ItemNotes = new System.Collections.ArrayList();
		public ArrayList m_CurrentCurvePoints = new System.Collections.ArrayList();
		/// <summary>
		/// Rebuilt from scratch by each LoadQuoteNotes call. PostQuotePaintNotes adds to it without
		/// clearing it first.
		/// </summary>
		public ArrayList m_QuoteNotes = new System.Collections.ArrayList();
		/// <summary>
		/// Keyed by the string built in LoadPaintNoteMap from the prep and paint IDs. Being a
		/// SortedList, it yields its entries in key order when PostQuotePaintNotes enumerates it.
		/// </summary>
		public SortedList m_PaintNoteMap = new System.Collections.SortedList();
		public ArrayList m_ExceptionArray = new System.Collections.ArrayList();
		public ArrayList m_DiscountComponents = new System.Collections.ArrayList();
		// Global Objects
		private OleDbConnection m_vnxconn = new OleDbConnection();    
		/// <summary>
		/// ConnectToMNSS gives this connection the same connection string as m_mnssconn, but
		/// nothing here opens it.
		/// </summary>
		private OleDbConnection m_mnssdbconn = new OleDbConnection();   

		/// <summary>
		/// Typed as a general DbConnection, so commands on it are made with CreateCommand and bound
		/// with positional parameters. ConnectToMNSS sets its string and opens it, and
		/// PostQuoteQualityPlans reads through it.
		/// </summary>
		System.Data.Common.DbConnection m_mnssconn = factory.CreateConnection();

		public SortedList m_LangControlMap = new System.Collections.SortedList();

		public ArrayList m_ITP = new System.Collections.ArrayList();
		public ArrayList m_ITPOptions = new System.Collections.ArrayList();
		public ArrayList m_ITPValues = new System.Collections.ArrayList();
		//Show correct ITP page
		public ArrayList m_FactoryQPlan = new System.Collections.ArrayList();
		public ArrayList m_QPImpact = new System.Collections.ArrayList();

		//Dual Directional
		public ArrayList m_ITPList = new System.Collections.ArrayList();
		public ArrayList m_ITPAcceptanceCrertia = new System.Collections.ArrayList();
		//Tag#
		public ArrayList m_ItemTags = new System.Collections.ArrayList();
		public ArrayList m_Tags_list = new System.Collections.ArrayList();
		public string sVNXFile = "";
		public System.Windows.Forms.NotifyIcon notifyIcon1;
		/// <summary>
		/// Picks the error path used by every catch block. With 0, ExceptionHandler.HandleException
		/// runs and the method returns. With any other value, the error is logged through
		/// notifyIcon1 with sVNXFile and sPrintStartTime, and the process exits with code 7.
		/// </summary>
		public int iAppMode =0;
		public string sPrintStartTime;
		public ArrayList m_ItemSerialNo= new System.Collections.ArrayList();
        public typeITPHeaders m_ITPHeaders;
        public ArrayList m_fqp_special = new System.Collections.ArrayList();
        public typeCOLine_Validation m_co_validation;
        public bool sap_hasnullvalue = false;

		/// <summary>
		/// Designer constructor: registers with the container but, unlike the other two
		/// constructors, opens no database and loads no language controls.
		/// </summary>
		public QSRC(System.ComponentModel.IContainer container)
		{
			/// <summary>
			/// Required for Windows.Forms Class Composition Designer support
			/// </summary>
			container.Add(this);
			InitializeComponent();
		}

		public QSRC()
		{
			InitializeComponent();
			// The MNSS connection has to be open before LoadLanguageControl and the quality-plan
			// queries can use it.
			ConnectToMNSS();
			LoadLanguageControl();
		}

		public QSRC( Int64 language )
		{
			InitializeComponent();
			ConnectToMNSS();
			LoadLanguageControl();
			// The language is set only after the language controls are loaded, so
			// LoadLanguageControl runs with the default m_LanguageID of 0.
			m_LanguageID = language;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// DbConnection.Close is allowed on a connection that is already closed, so these
				// calls are fine even if LoadFile or ConnectToMNSS never opened them.
				m_vnxconn.Close();
				m_mnssconn.Close();
			}
			base.Dispose( disposing );
		}

		
		/// <summary>
		/// Stores the language ID that other code reads from m_LanguageID.
		/// </summary>
		public void SetLanguageID(Int64 language)
		{
			try
			{
				m_LanguageID = language;
			}
			catch(Exception ex)
			{
				if (iAppMode ==0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"SetLanguageID","QSRC");
				} 
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"SetLanguageID","QSRC",ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			}
		}


		//*****************************************************************************
		//
		//		ConnectToMNSS()
		//
		//  Purpose	  : To Connect to MNSS File
		//
		//*****************************************************************************
		private void ConnectToMNSS()
		{		
			// Builds the Jet connection string key by key, so the builder handles the quoting of
			// the data path, which may contain spaces.
			System.Data.Common.DbConnectionStringBuilder dbstrb = new System.Data.Common.DbConnectionStringBuilder();			
			dbstrb["Provider"] = "Microsoft.Jet.OLEDB.4.0";
			dbstrb["User ID"] = "Admin";
			dbstrb["Jet OLEDB:Database Password"] = "<mnss-db-password>";

			RegistryKey masterkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\DORVOZO\ValSpeQ\Paths");
			// The MNSS.mdb file is expected in the folder named by the DataPath value under HKLM.
			// The value is joined to the file name with a backslash, for example a DataPath of
			// C:\Data gives C:\Data\MNSS.mdb.
			object val = masterkey.GetValue("DataPath");
			string sConnString = val + @"\MNSS.mdb";

			dbstrb["Data Source"] = sConnString;
			m_mnssconn.ConnectionString = dbstrb.ConnectionString;
			// The second connection only copies the string; it is not opened here.
			m_mnssdbconn.ConnectionString = m_mnssconn.ConnectionString;
			
			try
			{
				m_mnssconn.Open();
			}
			catch(System.Data.OleDb.OleDbException ex)
			{
				if (iAppMode ==0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"ConnectToMNSS","QSRC");
				} 
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"ConnectToMNSS","QSRC",ref notifyIcon1, sVNXFile, sPrintStartTime);
				}
				// Application.Exit only asks the message loops to close, so control still returns
				// to the constructor, which goes on to LoadLanguageControl.
				Application.Exit();
			}
			
		}


		/// <summary>
		/// Returns true only when the file opens and its CO table has at least one row. The header,
		/// customer and project items are loaded only in that case.
		/// </summary>
		public bool LoadFile(string f)
		{
			string szOldFile;
			szOldFile = "";

			// The current file path is remembered so it can be reopened if the new file proves to
			// have no CO record.
			if(m_vnxconn.State == ConnectionState.Open)
				szOldFile = m_vnxconn.DataSource;

			m_vnxconn.Close();			
			// The path is appended as it is, without quoting.
			m_vnxconn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=";               
			m_vnxconn.ConnectionString+=f;
			
			try
			{
				m_vnxconn.Open();
			}
			catch(OleDbException ex)
			{
				if (iAppMode ==0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"LoadFile","QSRC");

				} 
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"LoadFile","QSRC",ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
				return false;
			}
			// A file that opens but has an empty CO table is rejected. The previous file is then
			// reopened so that m_vnxconn keeps serving the data that is already loaded.
			if (!CheckCO())
			{
				System.Windows.Forms.MessageBox.Show("Master Record not found.", "LorraRex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				m_vnxconn.Close();

				if(szOldFile != "")
				{
					m_vnxconn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + szOldFile;

					try
					{
						m_vnxconn.Open();
					}
					catch(OleDbException ex)
					{
						if (iAppMode ==0)
						{
							ExceptionHandler.HandleException(iAppMode,ex,"LoadFile","QSRC");
						} 
						else
						{
							ExceptionHandler.WriteLog(ex.Message,"LoadFile","QSRC",ref notifyIcon1, sVNXFile, sPrintStartTime);
							Environment.Exit(7);
						}
						return false;
					}
				}

				// False is returned even when the previous file was reopened without error.
				return false;
			}
			// Loading order: first the CO header into m_CO, then the customer address, then the
			// project items, all from the newly opened file.
			LoadCO();
			LoadCUSTOMER();
			LoadProjectItems();

			return true;
		}

		/// <summary>
		/// Returns true when SELECT COUNT(*) on CO gives a nonzero count. For example, an empty CO
		/// table gives cnt = 0 and so false, while 3 rows give true.
		/// </summary>
		private bool CheckCO()
		{
			OleDbCommand cmd = new OleDbCommand("Select "
				+ "Count(*)as cnt " 
				+ "from CO;", m_vnxconn);
			OleDbDataReader reader;
			int i = 0;
			try
			{			
				reader = cmd.ExecuteReader();

				// COUNT(*) always returns exactly one row, so the loop runs once and i holds the
				// count.
				while(reader.Read())
				{
					i=int.Parse(reader.GetValue(reader.GetOrdinal("cnt")).ToString());
				}
				if(i ==0)
				{
					return false;
				}
				if(!reader.IsClosed)
					reader.Close();
				cmd.Dispose();
			}
			catch(Exception ex)
			{
				if (iAppMode ==0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"CheckCO","QSRC");
				} 
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"CheckCO","QSRC",ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
				// In iAppMode 0 a handled exception does not exit; the file is not verified.
				return false;
			}

			return true;
		}

		/// <summary>
		/// Copies the CO row into m_CO. If the table has several rows, each one overwrites the
		/// last, so the final row read wins.
		/// </summary>
		public void LoadCO()
		{
			OleDbCommand cmd = new OleDbCommand("Select "
				+ "CO.* " 
				+ "from CO;", m_vnxconn);
			OleDbDataReader reader;

			bool hascontract = false;

			try
			{
				reader = cmd.ExecuteReader();
			}
			catch(OleDbException ex)
			{
				if (iAppMode ==0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"LoadCO","QSRC");
				} 
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"LoadCO","QSRC",ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
				cmd.Dispose();
				return;
			}

			// The schema is checked before reading because GetOrdinal throws for a column that is
			// not there. Files without CONTRACT_LANG_ID get "0" for all three language fields.
			DataTable schemaTable = reader.GetSchemaTable();

			foreach (DataRow dataRow in schemaTable.Rows)
			{
				if(dataRow["ColumnName"].ToString() == "CONTRACT_LANG_ID")
					hascontract = true;
			}

			// read the record and populate the arrays
			while(reader.Read())
			{
				// GetValue(...).ToString() turns a DBNull into an empty string, so a null column
				// becomes "" rather than an error.
				m_CO.quoteno = reader.GetValue(reader.GetOrdinal("CO_NUM")).ToString();
				m_CO.quoterev = reader.GetValue(reader.GetOrdinal("CO_SEQ")).ToString();
				m_CO.quotedate = reader.GetValue(reader.GetOrdinal("QUOTE_DATE")).ToString();
				m_CO.salesperson = reader.GetValue(reader.GetOrdinal("SALESPERSON")).ToString();
				m_CO.terms = reader.GetValue(reader.GetOrdinal("TERMS")).ToString();
				m_CO.custpo = reader.GetValue(reader.GetOrdinal("CUST_PO")).ToString();
				m_CO.contractno = reader.GetValue(reader.GetOrdinal("CONTRACT_NO")).ToString();
				m_CO.curpquoteprice = reader.GetValue(reader.GetOrdinal("CURP_QUOTE_PRICE")).ToString();
				m_CO.custnotes = reader.GetValue(reader.GetOrdinal("CUST_NOTES")).ToString();
				m_CO.char1 = reader.GetValue(reader.GetOrdinal("CHAR1")).ToString();
				m_CO.char2 = reader.GetValue(reader.GetOrdinal("CHAR2")).ToString();
				m_CO.char3 = reader.GetValue(reader.GetOrdinal("CHAR3")).ToString();
				// CHAR4 is the only column trimmed.
				m_CO.char4 = reader.GetValue(reader.GetOrdinal("CHAR4")).ToString().Trim();
				m_CO.pricelistname = reader.GetValue(reader.GetOrdinal("PRICELIST_NAME")).ToString();             
				m_CO.custporev = reader.GetValue(reader.GetOrdinal("CUST_PO_REV")).ToString();             
				m_CO.contractnorev = reader.GetValue(reader.GetOrdinal("CONTRACT_NO_REV")).ToString();             
				m_CO.discount = reader.GetValue(reader.GetOrdinal("DISCOUNT_PERCENT")).ToString();             
				m_CO.templatename = reader.GetValue(reader.GetOrdinal("DISCOUNT_SCHEME")).ToString();
				m_CO.date1 = reader.GetValue(reader.GetOrdinal("DATE1")).ToString();
				m_CO.LOGI1 = reader.GetValue(reader.GetOrdinal("LOGI1")).ToString();
				m_CO.Inte1 = reader.GetValue(reader.GetOrdinal("INTE1")).ToString();
				m_CO.Inte2 = reader.GetValue(reader.GetOrdinal("INTE2")).ToString();

				if (hascontract==true)
				{
					// Whenever CONTRACT_LANG_ID is present, the two SERIALPLATE columns must also
					// be present, or GetOrdinal throws here.
					m_CO.CONTRACT_LANG_ID = reader.GetValue(reader.GetOrdinal("CONTRACT_LANG_ID")).ToString();
					m_CO.SERIALPLATE_LANG1_ID = reader.GetValue(reader.GetOrdinal("SERIALPLATE_LANG1_ID")).ToString();
					m_CO.SERIALPLATE_LANG2_ID = reader.GetValue(reader.GetOrdinal("SERIALPLATE_LANG2_ID")).ToString();
				}
				else
				{
					m_CO.CONTRACT_LANG_ID = "0";
					m_CO.SERIALPLATE_LANG1_ID = "0";
					m_CO.SERIALPLATE_LANG2_ID = "0";
				}
			}
			if(!reader.IsClosed)
				reader.Close();
			cmd.Dispose();
		}
		#region Quote Level Notes
		/// <summary>
		/// Clears the list, then adds quality plans followed by factory notes, so the plans always
		/// come first in m_QuoteNotes. Paint notes are not added by this method.
		/// </summary>
		public void LoadQuoteNotes()
		{
			try
			{
				m_QuoteNotes.Clear();
				PostQuoteQualityPlans();
				PostQuoteFactoryNotes();
			}
			catch(Exception ex)
			{
				if (iAppMode ==0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"LoadQuoteNotes","QSRC");
				} 
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"LoadQuoteNotes","QSRC",ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			
			}        
		}

		/// <summary>
		/// Adds one user note per FACTORY_NOTES row in the open order file, sorted by category and
		/// then by reference. These notes carry no conformance reference.
		/// </summary>
		private void PostQuoteFactoryNotes()
		{
			try
			{
				string szCmd = "Select REFERENCE, TITLE, DESCRIPTION From FACTORY_NOTES ORDER BY CATEGORY_ID, REFERENCE;";
				OleDbCommand cmd = new OleDbCommand(szCmd, m_vnxconn);
				OleDbDataReader reader = cmd.ExecuteReader();
				while(reader.Read()) 
				{ 
					typeNote n = new typeNote();
					n.szNoteType = "C - User Note";
					n.szNoteCategory = "User Note";
					n.szNoteReference = reader.GetValue(reader.GetOrdinal("REFERENCE")).ToString();
					n.szNoteSubject = reader.GetValue(reader.GetOrdinal("TITLE")).ToString();
					n.szNoteText = reader.GetValue(reader.GetOrdinal("DESCRIPTION")).ToString();
					n.szNoteRef = "";
					m_QuoteNotes.Add(n);
				}
				if(!reader.IsClosed)
					reader.Close();
				cmd.Dispose();
			}
			catch(Exception ex)
			{
				if (iAppMode ==0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"PostQuoteFactoryNotes","QSRC");
				} 
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"PostQuoteFactoryNotes","QSRC",ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			}        
		}

		/// <summary>
		/// Turns each entry of m_PaintNoteMap into a note. The text has a procedure line, a prep
		/// line and a paint line, then a blank line, the quality plan description, another blank
		/// line, and the plan's factory procedure, both looked up by lQPlanID.
		/// </summary>
		private void PostQuotePaintNotes()
		{
			typeNote n		= new typeNote();
			typePaintNote p	= new typePaintNote();
			try
			{
				foreach (DictionaryEntry pEntry in m_PaintNoteMap) 
				{ 
					string sKey = pEntry.Key.ToString(); 
					// A single typeNote variable is filled and added for every entry.
					p = (typePaintNote)pEntry.Value;
					n.szNoteType = "A - Paint Procedures";
					n.szNoteReference = p.szNoteRef;
					n.szNoteCategory = "Paint Procedure";
					n.szNoteSubject = "";
					n.szNoteText = "Procedure : ";
					n.szNoteText += p.szProcedure;
					n.szNoteText += "\n";
					n.szNoteText += "Paint Prep: ";
					n.szNoteText += p.szPrep;
					n.szNoteText += "\n";
					n.szNoteText += "Paint     : ";
					n.szNoteText += p.szPaint;
					n.szNoteText += "\n\n";
					n.szNoteText += GetQPDesc(p.lQPlanID);
					n.szNoteText += "\n\n";
					n.szNoteText += GetQPFactoryProcedure(p.lQPlanID);
					m_QuoteNotes.Add(n);
				}
			}
			catch(Exception ex)
			{
				if (iAppMode ==0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"PostQuotePaintNotes","QSRC");
				} 
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"PostQuotePaintNotes","QSRC",ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			}
		}

		/// <summary>
		/// Reads quality plans from MNSS, not from the order file, for the factory given by the
		/// Parameters.Pricing.iFactory setting, and skips note type 3. In factory mode (m_bFactory
		/// true), standard plans are also left out. Both queries fix the language ID at 1.
		/// </summary>
		private void PostQuoteQualityPlans()
		{
			try
			{
				string szCmd;
				if(m_bFactory == false)
				{
					szCmd = "SELECT QPLANS_LNG.QUALITY_PLAN_ID, NOTETYPE_LNG.NOTE_TYPE,SUBNOTETYPE_LNG.SUB_NOTE_TYPE, QPLANS_LNG.TITLE, ";
					szCmd += "QPLANS_LNG.DESCRIPTION, QPLANS_LNG.FACTORY_PROCEDURE, QPLANS_LNG.CONFORMS, QPLANS_LNG.QPREF ";
					szCmd += "FROM NOTETYPE_LNG, SUBNOTETYPE_LNG,QPLANS_LNG, FACTORY_QPLANS_L ";
					szCmd += "WHERE NOTETYPE_LNG.LANGUAGE_ID = 1";
					szCmd += " AND SUBNOTETYPE_LNG.LANGUAGE_ID = NOTETYPE_LNG.LANGUAGE_ID ";
					szCmd += "AND QPLANS_LNG.LANGUAGE_ID = NOTETYPE_LNG.LANGUAGE_ID ";
					szCmd += "AND NOTETYPE_LNG.NOTE_TYPE_ID = FACTORY_QPLANS_L.NOTE_TYPE_ID ";
					szCmd += "AND SUBNOTETYPE_LNG.SUB_NOTE_TYPE_ID = FACTORY_QPLANS_L.SUB_NOTE_TYPE_ID ";
					szCmd += "AND QPLANS_LNG.QUALITY_PLAN_ID = FACTORY_QPLANS_L.QUALITY_PLAN_ID ";
					// The single ? placeholder is bound by position to the factoryParm value added
					// below.
					szCmd += "AND FACTORY_QPLANS_L.FACTORY_ID = ?";
					szCmd += " AND FACTORY_QPLANS_L.NOTE_TYPE_ID <> 3";
					szCmd += " ORDER BY NOTETYPE_LNG.NOTE_TYPE, QPLANS_LNG.QUALITY_PLAN_ID;";
				
				}
				else
				{
					szCmd = "SELECT QPLANS_LNG.QUALITY_PLAN_ID, NOTETYPE_LNG.NOTE_TYPE,SUBNOTETYPE_LNG.SUB_NOTE_TYPE, QPLANS_LNG.TITLE, ";
					szCmd += "QPLANS_LNG.DESCRIPTION, QPLANS_LNG.FACTORY_PROCEDURE, QPLANS_LNG.CONFORMS, QPLANS_LNG.QPREF ";
					szCmd += "FROM NOTETYPE_LNG, SUBNOTETYPE_LNG,QPLANS_LNG, FACTORY_QPLANS_L ";
					szCmd += "WHERE NOTETYPE_LNG.LANGUAGE_ID = 1";
					szCmd += " AND SUBNOTETYPE_LNG.LANGUAGE_ID = NOTETYPE_LNG.LANGUAGE_ID ";
					szCmd += "AND QPLANS_LNG.LANGUAGE_ID = NOTETYPE_LNG.LANGUAGE_ID ";
					szCmd += "AND NOTETYPE_LNG.NOTE_TYPE_ID = FACTORY_QPLANS_L.NOTE_TYPE_ID ";
					szCmd += "AND SUBNOTETYPE_LNG.SUB_NOTE_TYPE_ID = FACTORY_QPLANS_L.SUB_NOTE_TYPE_ID ";
					szCmd += "AND QPLANS_LNG.QUALITY_PLAN_ID = FACTORY_QPLANS_L.QUALITY_PLAN_ID ";
					szCmd += "AND FACTORY_QPLANS_L.FACTORY_ID = ?";
					szCmd += " AND FACTORY_QPLANS_L.NOTE_TYPE_ID <> 3";
                    szCmd += " AND FACTORY_QPLANS_L.STANDARD_PLAN = FALSE ";
                    szCmd += "ORDER BY NOTETYPE_LNG.NOTE_TYPE, QPLANS_LNG.QUALITY_PLAN_ID;";


				}
									
                System.Data.Common.DbCommand cmd = m_mnssconn.CreateCommand();
                cmd.CommandText = szCmd;
                System.Data.Common.DbParameter factoryParm = cmd.CreateParameter();
                // Convert.ToInt32 throws when the setting is not numeric. The catch below then
                // handles it, and no plans are added.
                factoryParm.Value = Convert.ToInt32(GetParmValue("Parameters.Pricing.iFactory"));
                cmd.Parameters.Add(factoryParm);
                
                System.Data.IDataReader reader = cmd.ExecuteReader();
                while (reader.Read()) 
				{ 
					typeNote n = new typeNote();
                    n.szNoteType = "B - Quality Plans";
					n.szNoteReference = reader.GetValue(reader.GetOrdinal("QPREF")).ToString();
					n.szNoteCategory = reader.GetValue(reader.GetOrdinal("NOTE_TYPE")).ToString();
					n.szNoteSubject = reader.GetValue(reader.GetOrdinal("TITLE")).ToString();
					n.szNoteText = reader.GetValue(reader.GetOrdinal("DESCRIPTION")).ToString();
					// CONFORMS is kept in szNoteRef, while QPREF becomes the displayed reference.
					n.szNoteRef = reader.GetValue(reader.GetOrdinal("CONFORMS")).ToString();
					m_QuoteNotes.Add(n);
				}
				if(!reader.IsClosed)
					reader.Close();
				cmd.Dispose();
			}
			catch(Exception ex)
			{
				if (iAppMode ==0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"PostQuoteQualityPlans","QSRC");
				} 
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"PostQuoteQualityPlans","QSRC",ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			}        
		}

		/// <summary>
		/// Reads the paint-related CONFIG tags for one line, collects them into one typePaintNote,
		/// and adds it to m_PaintNoteMap unless its key is already there. szline must parse as an
		/// integer, or the catch handles the FormatException.
		/// </summary>
		private void LoadPaintNoteMap(string szline)
		{
			string szCmd;
			typePaintNote p = new typePaintNote();
			try
			{
				szCmd = "Select CONFIG.LINE as LINE, PARAMTAG, PARAMVALUE FROM CONFIG ";
				szCmd += " WHERE CONFIG.PARAMTAG IN (965221,51974,965219,965222,965218,965220) ";
				szCmd += " AND CONFIG.LINE = ?";
				szCmd += " Order by CONFIG.LINE;";

									 					
				OleDbCommand cmd = new OleDbCommand(szCmd, m_vnxconn);
				cmd.Parameters.AddWithValue("?", Convert.ToInt32(szline));
				OleDbDataReader reader = cmd.ExecuteReader();

				Int64 lTag;
				string szVal;
				string szLine = "";
				string szPrepID = "";
				string szPaintID = "";
				while(reader.Read())
				{
					lTag = Convert.ToInt64(reader.GetValue(reader.GetOrdinal("PARAMTAG")).ToString());
					szVal = reader.GetValue(reader.GetOrdinal("PARAMVALUE")).ToString();
					// Empty values are skipped, so the matching fields keep their default values.
					if (szVal != "")
					{
						switch(lTag)
						{
							case 51974:
								p.lQPlanID = Convert.ToInt64(szVal);
								break;
							case 965218:
								p.szProcedure = szVal;
								break;
							case 965219:
								p.szNoteRef += "-";
								p.lPrepID = Convert.ToInt64(szVal);
								szPrepID = szVal;
								break;
							case 965220:
								p.szPrep = szVal;
								break;
							case 965221:
								p.lPaintID = Convert.ToInt64(szVal);
								szPaintID = szVal;
								break;
							case 965222:
								p.szPaint = szVal;
								break;
							default:
								break;
						}
					}
				}
				// szLine is still empty at this point, so the key has the form -prep-paint. For
				// example, prep "12" and paint "34" give "-12-34", and a line with neither value
				// gives "--".
				p.szNoteRef = szLine + "-" + szPrepID + "-" + szPaintID;
				if (p.szNoteRef != null)
				{
					// The first line stored under a key wins. Later lines with the same prep and
					// paint IDs add nothing, so they share one paint note.
					if(!m_PaintNoteMap.ContainsKey(p.szNoteRef))
						m_PaintNoteMap[p.szNoteRef] = p;
				}

				if(!reader.IsClosed)
					reader.Close();
				cmd.Dispose();
			}
			catch(Exception ex)
			{
				if (iAppMode ==0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"LoadPaintNoteMap","QSRC");
				} 
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"LoadPaintNoteMap","QSRC",ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			}
			
		}

		#endregion
		private void LoadCUSTOMER()
		{
			// Only the address with CUST_SEQ = 1 is read.
			OleDbCommand cmd = new OleDbCommand("Select "
				+ "ADDRESSES.* " 
				+ "from ADDRESSES where CUST_SEQ = 1;", m_vnxconn);
			OleDbDataReader reader;
			
			try
			{
				reader = cmd.ExecuteReader();
			}
			catch(OleDbException ex)
			{
				if (iAppMode ==0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"LoadCUSTOMER","QSRC");
				} 
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"LoadCUSTOMER","QSRC",ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
				cmd.Dispose();
				return;
			}
			// read the record and populate the arrays
			while(reader.Read())
			{
				m_CUSTOMER.name = reader.GetValue(reader.GetOrdinal("NAME")).ToString();
				m_CUSTOMER.address1 = reader.GetValue(reader.GetOrdinal("ADDRESS1")).ToString();
				m_CUSTOMER.address2 = reader.GetValue(reader.GetOrdinal("ADDRESS2")).ToString();
				m_CUSTOMER.address3 = reader.GetValue(reader.GetOrdinal("ADDRESS3")).ToString();
				m_CUSTOMER.address4 = reader.GetValue(reader.GetOrdinal("ADDRESS4")).ToString();
				m_CUSTOMER.city = reader.GetValue(reader.GetOrdinal("CITY")).ToString();
				m_CUSTOMER.state = reader.GetValue(reader.GetOrdinal("STATE")).ToString();
				m_CUSTOMER.zip = reader.GetValue(reader.GetOrdinal("ZIP")).ToString();
				m_CUSTOMER.country = reader.GetValue(reader.GetOrdinal("COUNTRY")).ToString();
				m_CUSTOMER.contact = reader.GetValue(reader.GetOrdinal("CONTACT")).ToString();                
			}
			if(!reader.IsClosed)
				reader.Close();
			cmd.Dispose();
		}
	}
}
