/*
 * Loads one PED-required quote from an OLE DB database into memory and writes it out as XML.
 * LoadVNX runs first: it rejects databases whose stored version is below 4.01, then reads item
 * counts, the order header, the customer record keyed by the header's customer number, and one
 * line object per qualifying item. Each item's CONFIG name/value rows go into a per-line
 * dictionary, and the per-product loaders read typed attributes from it. WriteXML then walks the
 * loaded header and lines to build the quote tree, so it must run after a successful LoadVNX. Both
 * phases share the co and colines fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Security;
using System.Reflection;
using System.Xml;
using dao;

namespace ValSpeQPEDExport
{
	/// <summary>
	/// Holds the quote header and line list between LoadVNX and WriteXML. An instance can be
	/// reloaded: LoadVNX replaces the header and clears the line list each time.
	/// </summary>
	class VNXModel
	{
		/// <summary>
		/// Header and customer data for the quote. It is replaced by a fresh CO on every load, so
		/// values never carry over from an earlier database.
		/// </summary>
		CO co;
		/// <summary>
		/// Loaded lines in INTE1 sort order. The list holds COLineCv, COLineLlc or COLineScv
		/// instances, and the writers cast them back to these types according to each line's
		/// product code.
		/// </summary>
		List<COLine> colines;
		/// <summary>
		/// Scratch buffer for the SQL text. Each query method overwrites it before building its
		/// command, so no method relies on a value left here by another.
		/// </summary>
		string sql;
		/// <summary>
		/// Newline used to split the SQL text over lines. It only changes how the statement reads,
		/// not what it does.
		/// </summary>
		string nl;

		/// <summary>
		/// Count of CO_LINE rows whose product is one of the three supported types, whether or not
		/// PED is required.
		/// </summary>
		private int _numItems;
		public int NumItems { get { return _numItems; } }

		/// <summary>
		/// Count of CONFIG rows flagging PED as required, taken across the whole CONFIG table. It
		/// is not filtered by product, so it can differ from the number of lines actually loaded.
		/// </summary>
		private int _numPEDItems;
		public int NumPEDItems { get { return _numPEDItems; } }

		//  Dictionaries to convert ValSpeQ 'eSelected' to ValSpeQPED 
		Dictionary<int, CFG_ATTR_TYPE> vs2attrtype = new Dictionary<int, CFG_ATTR_TYPE>()
		{ {0, CFG_ATTR_TYPE.ATTR_STANDARD}, {-1, CFG_ATTR_TYPE.ATTR_OVERRIDE}, {-2, CFG_ATTR_TYPE.ATTR_ALTERNATE} };
		/// <summary>
		/// Gives the selecttype attribute text for each attribute type. Every CFG_ATTR_TYPE value
		/// that vs2attrtype can produce has an entry here, so the writers' lookups do not fail on
		/// loaded data.
		/// </summary>
		Dictionary<CFG_ATTR_TYPE, string> attrtype2string = new Dictionary<CFG_ATTR_TYPE, string>()
		{ {CFG_ATTR_TYPE.ATTR_STANDARD, "standard"}, {CFG_ATTR_TYPE.ATTR_ALTERNATE, "alternate"}, {CFG_ATTR_TYPE.ATTR_OVERRIDE, "override"} };

		//  Constructor:  anything that must be instantiated ony once.
		public VNXModel()
		{
			// Sets starting values so the count properties and the line list are usable before any
			// load; without a load, colines is empty.
			nl = Environment.NewLine;
			_numItems = 0;
			_numPEDItems = 0;
			co = new CO();
			colines = new List<COLine>();
		}

		//  Routine to load data from the VNX into the data model
		public void LoadVNX(OleDbConnection cn)
		{
			// The version is checked before any state is reset. A database that is too old throws
			// here and leaves the previously loaded model unchanged.
			double vnxVersion = getVNXVersion(cn);
			if (vnxVersion < 4.01)
			{
				throw new System.Exception("VNX version must be at least 4.01, found " + vnxVersion.ToString("0.00") + ".");
			}
			// From here on the model is rebuilt. If a later step throws, the header and lines can
			// be left partly filled.
			co = new CO();
			colines.Clear();

			// The counts come from their own query and do not depend on the header or lines, so
			// their place in this order is not significant.
			loadItemCounts(cn);

			//  Load header information from VNX
			loadVNXHeader(cn);

			//  Load customer information from VNX
			loadVNXCustomer(cn);

			//  Load item lines from the VNX
			loadVNXItems(cn);
		}

		/// <summary>
		/// Fills both counts from one query. Each subquery returns exactly one COUNT row tagged
		/// with the constant key 1, so the left join yields one row that carries both numbers.
		/// </summary>
		private void loadItemCounts(OleDbConnection cn)
		{
			_numItems = 0;
			_numPEDItems = 0;
			// The product list is built from the enum's integer values. For example, if the three
			// codes were 1, 2 and 3, the clause would read "PRODUCT in (1,2,3)". The PED flag is
			// matched as the text '-1'.
			sql = "  select a.ITEM_COUNT," + nl +
				  "         b.PED_COUNT " + nl +
				  "    from (  select 1 as K," + nl +
				  "                   COUNT(*) as ITEM_COUNT " + nl +
				  "              from CO_LINE " + nl +
				  "             where PRODUCT in (" + (int)CONFIG_TYPE.CONFIG_CV + "," + (int)CONFIG_TYPE.CONFIG_LLC + "," + (int)CONFIG_TYPE.CONFIG_SCV + ") " + nl +
				  "         ) a left outer join " + nl +
				  "         (  select 1 as K," + nl +
				  "                   COUNT(*) as PED_COUNT " + nl +
				  "              from CONFIG " + nl +
				  "             where PARAMNAME='ItemData.bIsPedRequired' " + nl +
				  "               and PARAMVALUE='-1' " + nl +
				  "         ) b on b.K=a.K " + nl +
				  ";";
			// No parameters are needed because the only inserted values are enum integers, not
			// data read from the database.
			using (OleDbCommand cmd = new OleDbCommand(sql, cn))
			using (OleDbDataReader rdr = cmd.ExecuteReader())
			{
				// Both counts were reset to zero above, so a result set with no rows leaves them
				// at zero instead of stale values.
				if (rdr.HasRows)
				{
					rdr.Read();
					_numItems = rdr.GetInt32(rdr.GetOrdinal("ITEM_COUNT"));
					_numPEDItems = rdr.GetInt32(rdr.GetOrdinal("PED_COUNT"));
				}
			}
		}

		/// <summary>
		/// Reads the first CO row into the header. If there is no row, the header fields keep
		/// whatever the new CO object started with.
		/// </summary>
		private void loadVNXHeader(OleDbConnection cn)
		{
			// The four generic CHAR columns and DATE1 are repurposed as project name, end-user
			// name, end-user location, factory reference and project date.
			sql = "  select CUSTOMER," + nl +
					"         CUST_PO," + nl +
					"         CONTRACT_NO," + nl +
					"         CUST_NOTES," + nl +
					"         CHAR1," + nl +
					"         CHAR2," + nl +
					"         CHAR3," + nl +
					"         CHAR4," + nl +
					"         DATE1 " + nl +
					"    from CO " + nl +
					";";
			using (OleDbCommand cmd = new OleDbCommand(sql, cn))
			using (OleDbDataReader rdr = cmd.ExecuteReader())
			{
				if (rdr.HasRows)
				{
					rdr.Read();
					// Every text column goes through the same NULL check and becomes an empty
					// string when NULL. This lets the XML writers test Length without a null
					// check.
					co.custno = (rdr.IsDBNull(rdr.GetOrdinal("CUSTOMER"))) ? "" : rdr.GetString(rdr.GetOrdinal("CUSTOMER"));
					co.custpo = (rdr.IsDBNull(rdr.GetOrdinal("CUST_PO"))) ? "" : rdr.GetString(rdr.GetOrdinal("CUST_PO"));
					co.rfqno = (rdr.IsDBNull(rdr.GetOrdinal("CONTRACT_NO"))) ? "" : rdr.GetString(rdr.GetOrdinal("CONTRACT_NO"));
					co.custnotes = (rdr.IsDBNull(rdr.GetOrdinal("CUST_NOTES"))) ? "" : rdr.GetString(rdr.GetOrdinal("CUST_NOTES"));
					co.projectname = (rdr.IsDBNull(rdr.GetOrdinal("CHAR1"))) ? "" : rdr.GetString(rdr.GetOrdinal("CHAR1"));
					co.endusername = (rdr.IsDBNull(rdr.GetOrdinal("CHAR2"))) ? "" : rdr.GetString(rdr.GetOrdinal("CHAR2"));
					co.enduserlocation = (rdr.IsDBNull(rdr.GetOrdinal("CHAR3"))) ? "" : rdr.GetString(rdr.GetOrdinal("CHAR3"));
					co.factoryrefno = (rdr.IsDBNull(rdr.GetOrdinal("CHAR4"))) ? "" : rdr.GetString(rdr.GetOrdinal("CHAR4"));
					// The date is stored as text in yyyy-MM-dd form, and a NULL date becomes an
					// empty string. The writer then leaves the projectdate element empty.
					co.projectdate = (rdr.IsDBNull(rdr.GetOrdinal("DATE1"))) ? "" : rdr.GetDateTime(rdr.GetOrdinal("DATE1")).ToString("yyyy-MM-dd");
				}
			}
		}

		/// <summary>
		/// Must run after loadVNXHeader, because it looks up the customer by the header's customer
		/// number.
		/// </summary>
		private void loadVNXCustomer(OleDbConnection cn)
		{
			// When the header has no customer number, the query is skipped and the customer fields
			// are not set here at all.
			if (String.IsNullOrEmpty(co.custno))
			{
				return;
			}
			sql = "  select NAME," + nl +
					"         ADDRESS1," + nl +
					"         ADDRESS2," + nl +
					"         ADDRESS3," + nl +
					"         ADDRESS4," + nl +
					"         CITY," + nl +
					"         STATE," + nl +
					"         ZIP," + nl +
					"         COUNTRY," + nl +
					"         CONTACT " + nl +
					"    from CUSTOMER " + nl +
					"   where CUSTOMER=? " + nl +
					";";
			using (OleDbCommand cmd = new OleDbCommand(sql, cn))
			{
				// OLE DB matches parameters by position with the single "?", not by name, so the
				// "@CUSTOMER" label is only descriptive.
				cmd.Parameters.AddWithValue("@CUSTOMER", co.custno);
				using (OleDbDataReader rdr = cmd.ExecuteReader())
				{
					if (rdr.HasRows)
					{
						rdr.Read();
						co.custname = (rdr.IsDBNull(rdr.GetOrdinal("NAME"))) ? "" : rdr.GetString(rdr.GetOrdinal("NAME"));
						co.custaddr1 = (rdr.IsDBNull(rdr.GetOrdinal("ADDRESS1"))) ? "" : rdr.GetString(rdr.GetOrdinal("ADDRESS1"));
						co.custaddr2 = (rdr.IsDBNull(rdr.GetOrdinal("ADDRESS2"))) ? "" : rdr.GetString(rdr.GetOrdinal("ADDRESS2"));
						co.custaddr3 = (rdr.IsDBNull(rdr.GetOrdinal("ADDRESS3"))) ? "" : rdr.GetString(rdr.GetOrdinal("ADDRESS3"));
						co.custaddr4 = (rdr.IsDBNull(rdr.GetOrdinal("ADDRESS4"))) ? "" : rdr.GetString(rdr.GetOrdinal("ADDRESS4"));
						co.city = (rdr.IsDBNull(rdr.GetOrdinal("CITY"))) ? "" : rdr.GetString(rdr.GetOrdinal("CITY"));
						co.stateprovince = (rdr.IsDBNull(rdr.GetOrdinal("STATE"))) ? "" : rdr.GetString(rdr.GetOrdinal("STATE"));
						co.postalcode = (rdr.IsDBNull(rdr.GetOrdinal("ZIP"))) ? "" : rdr.GetString(rdr.GetOrdinal("ZIP"));
						co.country = (rdr.IsDBNull(rdr.GetOrdinal("COUNTRY"))) ? "" : rdr.GetString(rdr.GetOrdinal("COUNTRY"));
						co.contact = (rdr.IsDBNull(rdr.GetOrdinal("CONTACT"))) ? "" : rdr.GetString(rdr.GetOrdinal("CONTACT"));
					}
				}
			}
		}

		/// <summary>
		/// Builds one line object per CO_LINE row that has a supported product and a CONFIG row
		/// flagging PED as required. Each line's CONFIG dictionary is filled before its
		/// product-specific loader runs, because every loader reads from that dictionary.
		/// </summary>
		private void loadVNXItems(OleDbConnection cn)
		{
			colines.Clear();
			// The inner join to CONFIG works as a filter: lines without a bIsPedRequired value of
			// '-1' are left out. Ordering by INTE1 sets the order in which the items appear in the
			// XML.
			sql = "  select CO_LINE.LINE_NO," + nl +
				"         CO_LINE.PRODUCT," + nl +
				"         CO_LINE.DESCRIPTION," + nl +
				"         CO_LINE.INTE1," + nl +
				"         CO_LINE.SIZING_NOTES," + nl +
				"         CO_LINE.SELECTION_NOTES " + nl +
				"    from CO_LINE," + nl +
				"         CONFIG " + nl +
				"   where CONFIG.LINE=CO_LINE.LINE_NO " + nl +
				"     and CO_LINE.PRODUCT in (" + (int)CONFIG_TYPE.CONFIG_CV + "," + (int)CONFIG_TYPE.CONFIG_LLC + "," + (int)CONFIG_TYPE.CONFIG_SCV + ") " + nl +
				"     and CONFIG.PARAMNAME='ItemData.bIsPedRequired' " + nl +
				"     and CONFIG.PARAMVALUE='-1' " + nl +
				"order by CO_LINE.INTE1 " + nl +
				";";
			int lineno;
			short product;
			COLine coline;
			using (OleDbCommand cmd = new OleDbCommand(sql, cn))
			using (OleDbDataReader rdr = cmd.ExecuteReader())
			{
				// Further commands run on the same connection while this reader is still open.
				// Each line therefore issues its own CONFIG query inside the loop.
				while (rdr.Read())
				{
					lineno = rdr.GetInt32(rdr.GetOrdinal("LINE_NO"));
					product = rdr.GetInt16(rdr.GetOrdinal("PRODUCT"));
					loadConfig(cn, lineno);
					coline = new COLine();
					// The query only returns the three supported products, so one of these cases
					// always replaces the plain COLine created above. The dictionary must be
					// assigned before the typed loader runs, because the loader reads through
					// getParmValue.
					switch ((CONFIG_TYPE)product)
					{
						case CONFIG_TYPE.CONFIG_CV:
							coline = new COLineCv();
							coline.config = loadConfig(cn, lineno);
							loadCvItem(cn, lineno, (COLineCv)coline);
							break;

						case CONFIG_TYPE.CONFIG_LLC:
							coline = new COLineLlc();
							coline.config = loadConfig(cn, lineno);
							loadLlcItem(cn, lineno, (COLineLlc)coline);
							break;

						case CONFIG_TYPE.CONFIG_SCV:
							coline = new COLineScv();
							coline.config = loadConfig(cn, lineno);
							loadScvItem(cn, lineno, (COLineScv)coline);
							break;
					}
					// These common fields are set after the typed loader. The typed loaders only
					// set fields of their own and do not touch these.
					coline.lineno = rdr.GetInt32(rdr.GetOrdinal("LINE_NO"));
					coline.product = rdr.GetInt16(rdr.GetOrdinal("PRODUCT"));
					coline.description = rdr.GetString(rdr.GetOrdinal("DESCRIPTION"));
					coline.sortkey = rdr.GetInt32(rdr.GetOrdinal("INTE1"));
					coline.sizingnotes = (rdr.IsDBNull(rdr.GetOrdinal("SIZING_NOTES"))) ? "" : rdr.GetString(rdr.GetOrdinal("SIZING_NOTES"));
					coline.selectionnotes = (rdr.IsDBNull(rdr.GetOrdinal("SELECTION_NOTES"))) ? "" : rdr.GetString(rdr.GetOrdinal("SELECTION_NOTES"));

					// These keys are read from the line's own CONFIG. A missing key makes
					// getParmValue throw and aborts the whole load, so every line must define all
					// of them.
					coline.user = getParmValueS(coline, "Parameters.HiddenParms.User");
					coline.location = getParmValueS(coline, "Parameters.HiddenParms.UserLocation");
					coline.phone = getParmValueS(coline, "Parameters.HiddenParms.UserPhone");
					// Stored as a number: a value that cannot be parsed becomes 0. The
					// unstable-fluid flag is true for any nonzero value, such as "-1".
					coline.pedfluidgroup = getParmValueL(coline, "Sizing.iPEDFluidGroup");
					coline.pedunstablefluid = getParmValueB(coline, "Sizing.bIsPEDFluidUnstable");
					coline.pedfluidcategory = getParmValueS(coline, "Sizing.sPedClassification");
					coline.pedresult = getParmValueS(coline, "Sizing.sPedPass");
					coline.pedmessage = getParmValueS(coline, "PED.MappedData.sMsg");
					coline.diaUM = getParmValueS(coline, "Parameters.GlobalParms.sDiameterUOM");
					coline.pressUM = getParmValueS(coline, "Parameters.GlobalParms.sPressureUOM");
					coline.tempUM = getParmValueS(coline, "Parameters.GlobalParms.sTemperatureUOM");

					// Lines are added in query order, which is INTE1 order, and writeCreator later
					// takes the creator details from the first of them.
					colines.Add(coline);
				}
			}
		}

		/// <summary>
		/// Returns every named CONFIG parameter of one line, keyed by PARAMNAME, with values
		/// trimmed and NULL values turned into empty strings.
		/// </summary>
		public Dictionary<string, string> loadConfig(OleDbConnection cn, int lineno)
		{
			// A new dictionary is built on each call, so callers never share one line's
			// configuration with another.
			Dictionary<string, string> config = new Dictionary<string, string>();
			//  Load the CONFIG for the line.
			sql = "  select PARAMNAME," + nl +
					"         PARAMVALUE " + nl +
					"    from CONFIG " + nl +
					"   where LINE=" + lineno.ToString() + " " + nl +
					"     and PARAMNAME is not NULL " + nl +
					"order by PARAMNAME " + nl +
					";";
			// The line number is an int joined into the text, so only digits reach the SQL.
			using (OleDbCommand cmd = new OleDbCommand(sql, cn))
			using (OleDbDataReader rdr = cmd.ExecuteReader())
			{
				while (rdr.Read())
				{
					// Besides the SQL NULL filter, empty names are skipped here, so an empty key
					// never enters the dictionary.
					string entry = (rdr.IsDBNull(rdr.GetOrdinal("PARAMNAME"))) ? "" : rdr.GetString(rdr.GetOrdinal("PARAMNAME"));
					if (entry.Length > 0)
					{
						string value = (rdr.IsDBNull(rdr.GetOrdinal("PARAMVALUE"))) ? "" : rdr.GetString(rdr.GetOrdinal("PARAMVALUE"));
						// Dictionary.Add throws ArgumentException if the same PARAMNAME appears
						// twice for one line, which stops the load.
						config.Add(entry, value.Trim());
					}
				}
			}
			return config;
		}

		/// <summary>
		/// Fills the valve-specific fields from the line's CONFIG dictionary; cn and lineno are not
		/// used here. Most attributes follow the same pattern: a Specials flag selects standard or
		/// special handling, and that choice picks which key holds the value.
		/// </summary>
		public void loadCvItem(OleDbConnection cn, int lineno, COLineCv coline)
		{
			coline.itemno = getParmValueS(coline, "Parameters.ItemData.sItem");
			coline.tag = getParmValueS(coline, "Parameters.ItemData.sValveTag");
			coline.seriesid = getParmValueL(coline, "Parameters.Sizing.ValveActuator.ValveSelection.iValveGroup");
			// The flag is parsed to an int and mapped through vs2attrtype: 0 gives standard, -1
			// override, -2 alternate. An unparsable flag becomes 0 and so counts as standard. Any
			// other number throws KeyNotFoundException.
			coline.model.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bModelNum")];
			// Only a standard selection reads the plain key. Both override and alternate read the
			// "svs" key. For example, a flag of -2 reads svsModelNum.
			coline.model.attrValue = getParmValueS(coline, (coline.model.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Sizing.ValveActuator.ValveSelection.sModelNum" : "Parameters.Sizing.ValveActuator.ValveSelection.svsModelNum");
			coline.series = getParmValueS(coline, "Parameters.Sizing.ValveActuator.ValveSelection.sValveGroup");
			coline.bonnettype.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bBonnetType")];
			coline.bonnettype.attrValue = getParmValueS(coline, (coline.bonnettype.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Sizing.ValveActuator.ValveSelection.sBonnetType" : "Parameters.Sizing.ValveActuator.ValveSelection.svsBonnetType");
			coline.trimtype.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bTrimType")];
			coline.trimtype.attrValue = getParmValueS(coline, (coline.trimtype.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Sizing.ValveActuator.ValveSelection.sTrimType" : "Parameters.Sizing.ValveActuator.ValveSelection.svsTrimType");
			coline.seatringtype.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bSeatRingType")];
			coline.seatringtype.attrValue = getParmValueS(coline, (coline.seatringtype.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Configuration.Valve.ConstructionDetails.sSeatRingType" : "Parameters.Configuration.Valve.ConstructionDetails.svsSeatRingType");
			cfgAttribute inlet;
			inlet.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bInletSize")];
			inlet.attrValue = getParmValueS(coline, (inlet.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Configuration.Valve.fInletSize" : "Parameters.Configuration.Valve.svfInletSize");
			cfgAttribute outlet;
			outlet.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bOutletSize")];
			outlet.attrValue = getParmValueS(coline, (outlet.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Configuration.Valve.fOutletSize" : "Parameters.Configuration.Valve.svfOutletSize");
			// The combined size counts as standard only when both inlet and outlet are standard.
			// Any special end, whether override or alternate, marks the size as alternate.
			coline.size.attrType = ((inlet.attrType == CFG_ATTR_TYPE.ATTR_STANDARD) && (outlet.attrType == CFG_ATTR_TYPE.ATTR_STANDARD))
				? CFG_ATTR_TYPE.ATTR_STANDARD : CFG_ATTR_TYPE.ATTR_ALTERNATE;
			// Joins inlet, valve size and outlet with 'x' and appends the diameter unit after a
			// space. For example, inlet "2", size "1.5", outlet "2" and unit "in" give "2x1.5x2
			// in".
			coline.size.attrValue = inlet.attrValue
				+ 'x' + getParmValueS(coline, "Parameters.Sizing.ValveActuator.ValveSelection.fValveSizeIn")
				+ 'x' + outlet.attrValue
				+ ' ' + getParmValueS(coline, "Parameters.GlobalParms.sDiameterUOM");
			// The rating system is only used as a prefix. Its own attribute type is worked out,
			// but only its value goes into the output.
			cfgAttribute ratingsystem;
			ratingsystem.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bRatingSystem")];
			ratingsystem.attrValue = getParmValueS(coline, (ratingsystem.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "SizingSelection.sValveRatingSystem" : "SizingSelection.svsValveRatingSystem");
			coline.rating.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bRating")];
			// The rating text is the system value, a space, then the rating value. For example,
			// system "R" and rating "300" give "R 300". The type reported is the rating's own
			// type, not the system's.
			coline.rating.attrValue = ratingsystem.attrValue + " " + getParmValueS(coline, (coline.rating.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Sizing.ValveActuator.ValveSelection.sValveRating" : "Parameters.Sizing.ValveActuator.ValveSelection.svsValveRating");
			coline.endconnection.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bEndConnection")];
			coline.endconnection.attrValue = getParmValueS(coline, (coline.endconnection.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Sizing.ValveActuator.ValveSelection.sEndConnection" : "Parameters.Sizing.ValveActuator.ValveSelection.svsEndConnection");
			coline.outletschedule.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bOutSch")];
			coline.outletschedule.attrValue = getParmValueS(coline, (coline.outletschedule.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Configuration.Valve.sOutletSchedule" : "Parameters.Configuration.Valve.svOutletSchedule");
			coline.bodymatl.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bBodyMaterial")];
			// Body material and bolting test the other way round: only override reads the "svs"
			// key. A flag of -2 (alternate) therefore reads the plain key but still reports
			// alternate as its type.
			coline.bodymatl.attrValue = getParmValueS(coline, (coline.bodymatl.attrType == CFG_ATTR_TYPE.ATTR_OVERRIDE)
				? "Parameters.Sizing.ValveActuator.ValveSelection.svsBodyMaterial" : "Parameters.Sizing.ValveActuator.ValveSelection.sBodyMaterial");
			coline.bolting.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bMatBodyStuds")];
			coline.bolting.attrValue = getParmValueS(coline, (coline.bolting.attrType == CFG_ATTR_TYPE.ATTR_OVERRIDE)
				? "Parameters.Configuration.Materials.svsBodyStuds" : "Parameters.Configuration.Materials.sBodyStuds");
			// These mapped PED values are copied as they are. The XML writer leaves the matching
			// element empty when a value is an empty string.
			coline.mappedmodel = getParmValueS(coline, "PED.MappedData.sModel");
			coline.mappedsize = getParmValueS(coline, "PED.MappedData.sSize");
			coline.mappedrating = getParmValueS(coline, "PED.MappedData.sRating");
			coline.mappedendconnection = getParmValueS(coline, "PED.MappedData.sEndConn");
			coline.mappedbodymatl = getParmValueS(coline, "PED.MappedData.sBodyMatl");
			coline.mappedbolting = getParmValueS(coline, "PED.MappedData.sStudMatl");
			return;
		}

		/// <summary>
		/// Fills the LLC-specific fields from the line's CONFIG dictionary, using ServiceLevel keys
		/// in place of the valve parameter keys.
		/// </summary>
		public void loadLlcItem(OleDbConnection cn, int lineno, COLineLlc coline)
		{
			coline.tag = getParmValueS(coline, "ServiceLevel.sTag");
			coline.itemno = getParmValueS(coline, "ServiceLevel.sItem");
			// The series id and series are constants here, not read from the configuration.
			coline.seriesid = 72;
			coline.model = getParmValueS(coline, "ServiceLevel.sModel");
			coline.series = "12000";
			// The same flag-to-type mapping as for valves is used. A standard flag reads the plain
			// key, and any special flag reads the "svs" key.
			coline.mounting.attrType = vs2attrtype[getParmValueL(coline, "ServiceLevel.bSpecialMounting")];
			coline.mounting.attrValue = getParmValueS(coline, (coline.mounting.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "ServiceLevel.sMounting" : "ServiceLevel.svsMounting");
			coline.size.attrType = vs2attrtype[getParmValueL(coline, "ServiceLevel.bSpecialMechDispSize")];
			// Both size and range have the global diameter unit added after a space, whichever key
			// their value came from.
			coline.size.attrValue = getParmValueS(coline, (coline.size.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "ServiceLevel.sMechDispSize" : "ServiceLevel.svsMechDispSize") + " " + getParmValueS(coline, "Parameters.GlobalParms.sDiameterUOM");
			coline.range.attrType = vs2attrtype[getParmValueL(coline, "ServiceLevel.bSpecialRange")];
			coline.range.attrValue = getParmValueS(coline, (coline.range.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "ServiceLevel.sRange" : "ServiceLevel.svsRange") + " " + getParmValueS(coline, "Parameters.GlobalParms.sDiameterUOM");
			cfgAttribute ratingsystem;
			ratingsystem.attrType = vs2attrtype[getParmValueL(coline, "ServiceLevel.bSpecialMechDispRatingSystem")];
			ratingsystem.attrValue = getParmValueS(coline, (ratingsystem.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "ServiceLevel.sMechDispRatingSystem" : "ServiceLevel.svsMechDispRatingSystem");
			coline.rating.attrType = vs2attrtype[getParmValueL(coline, "ServiceLevel.bSpecialMechDispRating")];
			coline.rating.attrValue = ratingsystem.attrValue + " " + getParmValueS(coline, (coline.rating.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "ServiceLevel.sMechDispRating" : "ServiceLevel.svsMechDispRating");
			coline.endconnection.attrType = vs2attrtype[getParmValueL(coline, "ServiceLevel.bSpecialConnection")];
			coline.endconnection.attrValue = getParmValueS(coline, (coline.endconnection.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "ServiceLevel.sConnection" : "ServiceLevel.svsConnection");
			coline.construction.attrType = vs2attrtype[getParmValueL(coline, "ServiceLevel.bSpecialConstruction")];
			coline.construction.attrValue = getParmValueS(coline, (coline.construction.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "ServiceLevel.sConstruction" : "ServiceLevel.svsConstruction");
			coline.bolting.attrType = vs2attrtype[getParmValueL(coline, "LevelMaterials.bSpecialStuds")];
			coline.bolting.attrValue = getParmValueS(coline, (coline.bolting.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "LevelMaterials.sStuds" : "LevelMaterials.svsStuds");
			coline.mappedmodel = getParmValueS(coline, "PED.MappedData.sModel");
			coline.mappedsize = getParmValueS(coline, "PED.MappedData.sSize");
			coline.mappedrange = getParmValueS(coline, "PED.MappedData.sRange");
			coline.mappedrating = getParmValueS(coline, "PED.MappedData.sRating");
			coline.mappedendconnection = getParmValueS(coline, "PED.MappedData.sEndConn");
			coline.mappedconstruction = getParmValueS(coline, "PED.MappedData.sConstruction");
			coline.mappedbolting = getParmValueS(coline, "PED.MappedData.sStudMatl");
			return;
		}

		/// <summary>
		/// Fills the same valve fields as loadCvItem, with the same keys and the same
		/// standard/override rules, except that no bolting selection is read.
		/// </summary>
		public void loadScvItem(OleDbConnection cn, int lineno, COLineScv coline)
		{
			coline.itemno = getParmValueS(coline, "Parameters.ItemData.sItem");
			coline.tag = getParmValueS(coline, "Parameters.ItemData.sValveTag");
			coline.seriesid = getParmValueL(coline, "Parameters.Sizing.ValveActuator.ValveSelection.iValveGroup");
			coline.model.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bModelNum")];
			coline.model.attrValue = getParmValueS(coline, (coline.model.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Sizing.ValveActuator.ValveSelection.sModelNum" : "Parameters.Sizing.ValveActuator.ValveSelection.svsModelNum");
			coline.series = getParmValueS(coline, "Parameters.Sizing.ValveActuator.ValveSelection.sValveGroup");
			coline.bonnettype.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bBonnetType")];
			coline.bonnettype.attrValue = getParmValueS(coline, (coline.bonnettype.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Sizing.ValveActuator.ValveSelection.sBonnetType" : "Parameters.Sizing.ValveActuator.ValveSelection.svsBonnetType");
			coline.trimtype.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bTrimType")];
			coline.trimtype.attrValue = getParmValueS(coline, (coline.trimtype.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Sizing.ValveActuator.ValveSelection.sTrimType" : "Parameters.Sizing.ValveActuator.ValveSelection.svsTrimType");
			coline.seatringtype.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bSeatRingType")];
			coline.seatringtype.attrValue = getParmValueS(coline, (coline.seatringtype.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Configuration.Valve.ConstructionDetails.sSeatRingType" : "Parameters.Configuration.Valve.ConstructionDetails.svsSeatRingType");
			cfgAttribute inlet;
			inlet.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bInletSize")];
			inlet.attrValue = getParmValueS(coline, (inlet.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Configuration.Valve.fInletSize" : "Parameters.Configuration.Valve.svfInletSize");
			cfgAttribute outlet;
			outlet.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bOutletSize")];
			outlet.attrValue = getParmValueS(coline, (outlet.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Configuration.Valve.fOutletSize" : "Parameters.Configuration.Valve.svfOutletSize");
			// As for valves, the size is standard only when both the inlet and the outlet are
			// standard; otherwise it is reported as alternate.
			coline.size.attrType = ((inlet.attrType == CFG_ATTR_TYPE.ATTR_STANDARD) && (outlet.attrType == CFG_ATTR_TYPE.ATTR_STANDARD))
				? CFG_ATTR_TYPE.ATTR_STANDARD : CFG_ATTR_TYPE.ATTR_ALTERNATE;
			coline.size.attrValue = inlet.attrValue
				+ 'x' + getParmValueS(coline, "Parameters.Sizing.ValveActuator.ValveSelection.fValveSizeIn")
				+ 'x' + outlet.attrValue
				+ ' ' + getParmValueS(coline, "Parameters.GlobalParms.sDiameterUOM");
			cfgAttribute ratingsystem;
			ratingsystem.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bRatingSystem")];
			ratingsystem.attrValue = getParmValueS(coline, (ratingsystem.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "SizingSelection.sValveRatingSystem" : "SizingSelection.svsValveRatingSystem");
			coline.rating.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bRating")];
			coline.rating.attrValue = ratingsystem.attrValue + " " + getParmValueS(coline, (coline.rating.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Sizing.ValveActuator.ValveSelection.sValveRating" : "Parameters.Sizing.ValveActuator.ValveSelection.svsValveRating");
			coline.endconnection.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bEndConnection")];
			coline.endconnection.attrValue = getParmValueS(coline, (coline.endconnection.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Sizing.ValveActuator.ValveSelection.sEndConnection" : "Parameters.Sizing.ValveActuator.ValveSelection.svsEndConnection");
			coline.outletschedule.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bOutSch")];
			coline.outletschedule.attrValue = getParmValueS(coline, (coline.outletschedule.attrType == CFG_ATTR_TYPE.ATTR_STANDARD)
				? "Parameters.Configuration.Valve.sOutletSchedule" : "Parameters.Configuration.Valve.svOutletSchedule");
			coline.bodymatl.attrType = vs2attrtype[getParmValueL(coline, "Parameters.Specials.bBodyMaterial")];
			// Only override reads the "svs" body material key; standard and alternate both read
			// the plain key.
			coline.bodymatl.attrValue = getParmValueS(coline, (coline.bodymatl.attrType == CFG_ATTR_TYPE.ATTR_OVERRIDE)
				? "Parameters.Sizing.ValveActuator.ValveSelection.svsBodyMaterial" : "Parameters.Sizing.ValveActuator.ValveSelection.sBodyMaterial");
			coline.mappedmodel = getParmValueS(coline, "PED.MappedData.sModel");
			coline.mappedsize = getParmValueS(coline, "PED.MappedData.sSize");
			coline.mappedrating = getParmValueS(coline, "PED.MappedData.sRating");
			coline.mappedendconnection = getParmValueS(coline, "PED.MappedData.sEndConn");
			coline.mappedbodymatl = getParmValueS(coline, "PED.MappedData.sBodyMatl");
			coline.mappedbolting = getParmValueS(coline, "PED.MappedData.sStudMatl");
			return;
		}

		/// <summary>
		/// Builds the whole export under one document element. The caller must pass a document that
		/// has no root yet, because XmlDocument allows only one.
		/// </summary>
		public void WriteXML(XmlDocument doc)
		{
			// The creator section needs at least one loaded line; with an empty list,
			// writeCreator's index into colines throws.
			XmlElement root = writeRoot(doc);
			root.AppendChild(writeCreator(doc));

			XmlElement xmlQuote = doc.CreateElement("quote");

			xmlQuote.AppendChild(writeHeader(doc));

			XmlElement xmlItems = doc.CreateElement("items");
			foreach (COLine coline in colines)
			{
				xmlItems.AppendChild(writeItem(doc, coline));
			}
			xmlQuote.AppendChild(xmlItems);

			root.AppendChild(xmlQuote);
			// The root is attached last, after the full tree has been built under it.
			doc.AppendChild(root);
		}

		/// <summary>
		/// Builds the document element and its attribute. Children are attached by WriteXML.
		/// </summary>
		private XmlElement writeRoot(XmlDocument doc)
		{
			XmlElement root = doc.CreateElement("valspeqPED");
			root.SetAttribute("xmlns", "http://www.w3.org/2001/XMLSchema");
			return root;
		}

		/// <summary>
		/// The user, location and phone come from the first line's CONFIG only; values on later
		/// lines are not used.
		/// </summary>
		private XmlElement writeCreator(XmlDocument doc)
		{
			XmlElement creator = doc.CreateElement("creator");

			XmlElement user = doc.CreateElement("user");
			user.InnerText = colines[0].user;
			creator.AppendChild(user);

			XmlElement location = doc.CreateElement("location");
			location.InnerText = colines[0].location;
			creator.AppendChild(location);

			XmlElement phone = doc.CreateElement("phone");
			phone.InnerText = colines[0].phone;
			creator.AppendChild(phone);

			XmlElement createdatetime = doc.CreateElement("createdatetime");
			// The current local time, with seconds and four fractional digits, so every call gives
			// a different value.
			createdatetime.InnerText = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff");
			creator.AppendChild(createdatetime);

			return creator;
		}

		/// <summary>
		/// Writes each header field as its own element in a fixed order. Every element is always
		/// present, and an empty value leaves it without text.
		/// </summary>
		private XmlElement writeHeader(XmlDocument doc)
		{
			XmlElement header = doc.CreateElement("header");

			XmlElement custname = doc.CreateElement("custname");
			// Length is read directly, so these fields must not be null. The loaders store empty
			// strings for NULL columns, and the customer fields are only filled when a customer
			// number exists.
			if (co.custname.Length > 0) { custname.InnerText = co.custname; }
			header.AppendChild(custname);

			XmlElement custaddr1 = doc.CreateElement("custaddr1");
			if (co.custaddr1.Length > 0) { custaddr1.InnerText = co.custaddr1; }
			header.AppendChild(custaddr1);

			XmlElement custaddr2 = doc.CreateElement("custaddr2");
			if (co.custaddr2.Length > 0) { custaddr2.InnerText = co.custaddr2; }
			header.AppendChild(custaddr2);

			XmlElement custaddr3 = doc.CreateElement("custaddr3");
			if (co.custaddr3.Length > 0) { custaddr3.InnerText = co.custaddr3; }
			header.AppendChild(custaddr3);

			XmlElement custaddr4 = doc.CreateElement("custaddr4");
			if (co.custaddr4.Length > 0) { custaddr4.InnerText = co.custaddr4; }
			header.AppendChild(custaddr4);

			XmlElement city = doc.CreateElement("city");
			if (co.city.Length > 0) { city.InnerText = co.city; }
			header.AppendChild(city);

			XmlElement stateprovince = doc.CreateElement("stateprovince");
			if (co.stateprovince.Length > 0) { stateprovince.InnerText = co.stateprovince; }
			header.AppendChild(stateprovince);

			XmlElement postalcode = doc.CreateElement("postalcode");
			if (co.postalcode.Length > 0) { postalcode.InnerText = co.postalcode; }
			header.AppendChild(postalcode);

			XmlElement country = doc.CreateElement("country");
			if (co.country.Length > 0) { country.InnerText = co.country; }
			header.AppendChild(country);

			XmlElement contact = doc.CreateElement("contact");
			if (co.contact.Length > 0) { contact.InnerText = co.contact; }
			header.AppendChild(contact);

			XmlElement customerpo = doc.CreateElement("customerpo");
			if (co.custpo.Length > 0) { customerpo.InnerText = co.custpo; }
			header.AppendChild(customerpo);

			XmlElement rfqno = doc.CreateElement("rfqno");
			if (co.rfqno.Length > 0) { rfqno.InnerText = co.rfqno; }
			header.AppendChild(rfqno);

			XmlElement custnotes = doc.CreateElement("custnotes");
			if (co.custnotes.Length > 0) { custnotes.InnerText = co.custnotes; }
			header.AppendChild(custnotes);

			XmlElement endusername = doc.CreateElement("endusername");
			if (co.endusername.Length > 0) { endusername.InnerText = co.endusername; }
			header.AppendChild(endusername);

			XmlElement enduserlocation = doc.CreateElement("enduserlocation");
			if (co.enduserlocation.Length > 0) { enduserlocation.InnerText = co.enduserlocation; }
			header.AppendChild(enduserlocation);

			XmlElement projectname = doc.CreateElement("projectname");
			if (co.projectname.Length > 0) { projectname.InnerText = co.projectname; }
			header.AppendChild(projectname);

			XmlElement factoryrefno = doc.CreateElement("factoryrefno");
			if (co.factoryrefno.Length > 0) { factoryrefno.InnerText = co.factoryrefno; }
			header.AppendChild(factoryrefno);

			XmlElement projectdate = doc.CreateElement("projectdate");
			if (co.projectdate.Length > 0) { projectdate.InnerText = co.projectdate; }
			header.AppendChild(projectdate);

			return header;
		}

		/// <summary>
		/// Item attributes come first, then child sections in a fixed order: PED, design
		/// conditions, service conditions, selection, mapped data and the two notes.
		/// </summary>
		private XmlElement writeItem(XmlDocument doc, COLine coline)
		{
			XmlElement item = doc.CreateElement("item");

			// itemno and tag are set only by the typed loaders. Every line loaded here has gone
			// through one of them.
			item.SetAttribute("lineno", coline.lineno.ToString());
			item.SetAttribute("itemno", coline.itemno);
			item.SetAttribute("tag", coline.tag);
			item.SetAttribute("product", coline.product.ToString());
			item.SetAttribute("description", coline.description);
			
			XmlElement ped = writePED(doc, coline);
			item.AppendChild(ped);

			XmlElement designConditions = writeDesignConditions(doc, coline);
			item.AppendChild(designConditions);

			XmlElement serviceConditions = writeServiceConditions(doc, coline);
			item.AppendChild(serviceConditions);

			XmlElement selection = writeSelection(doc, coline);
			item.AppendChild(selection);

			XmlElement mappedData = writeMappedData(doc, coline);
			item.AppendChild(mappedData);

			XmlElement sizingnotes = doc.CreateElement("sizingnotes");
			if (coline.sizingnotes.Length > 0) { sizingnotes.InnerText = coline.sizingnotes; }
			item.AppendChild(sizingnotes);

			XmlElement selectionnotes = doc.CreateElement("selectionnotes");
			if (coline.selectionnotes.Length > 0) { selectionnotes.InnerText = coline.selectionnotes; }
			item.AppendChild(selectionnotes);

			return item;
		}

		/// <summary>
		/// Writes the PED classification data that loadVNXItems read for every product type.
		/// </summary>
		private XmlElement writePED(XmlDocument doc, COLine coline)
		{
			XmlElement ped = doc.CreateElement("PED");

			XmlElement fluidgroup = doc.CreateElement("fluidgroup");
			// The fluid group is written as a number. A value that could not be parsed at load
			// time shows up here as 0.
			fluidgroup.InnerText = coline.pedfluidgroup.ToString();
			ped.AppendChild(fluidgroup);

			XmlElement unstablegas = doc.CreateElement("unstablegas");
			// Boolean.ToString writes "True" or "False".
			unstablegas.InnerText = coline.pedunstablefluid.ToString();
			ped.AppendChild(unstablegas);

			XmlElement classification = doc.CreateElement("classification");
			if (coline.pedfluidcategory.Length > 0) { classification.InnerText = coline.pedfluidcategory; }
			ped.AppendChild(classification);

			XmlElement result = doc.CreateElement("result");
			if (coline.pedresult.Length > 0) { result.InnerText = coline.pedresult; }
			ped.AppendChild(result);

			XmlElement message = doc.CreateElement("message");
			if (coline.pedmessage.Length > 0) { message.InnerText = coline.pedmessage; }
			ped.AppendChild(message);

			return ped;
		}

		/// <summary>
		/// Writes the maximum design condition for every product. A second, minimum condition is
		/// written only for CV lines with a minimum design temperature.
		/// </summary>
		private XmlElement writeDesignConditions(XmlDocument doc, COLine coline)
		{
			XmlElement designConditions = doc.CreateElement("designconditions");
			XmlElement condition, temperature, pressure;

			//	The max design conditions always exist, so the condition element can always be written.
			condition = doc.CreateElement("condition");
			condition.SetAttribute("conditionnum", 1.ToString());
			condition.SetAttribute("caption", "Max");

			pressure = doc.CreateElement("pressure");
			pressure.SetAttribute("units", "bar g");
			// The dictionary indexer throws KeyNotFoundException if the line's CONFIG lacks this
			// key. Unlike getParmValue, it gives no line number in the message.
			if (coline.config["PED.MappedData.sDesignPress"].Length > 0) { pressure.InnerText = coline.config["PED.MappedData.sDesignPress"]; }
			condition.AppendChild(pressure);

			temperature = doc.CreateElement("temperature");
			temperature.SetAttribute("units", "deg C");
			if (coline.config["PED.MappedData.sDesignTemp"].Length > 0) { temperature.InnerText = coline.config["PED.MappedData.sDesignTemp"]; }
			condition.AppendChild(temperature);

			designConditions.AppendChild(condition);

			//	The min design conditions exist only for valves, so conditionally write the condition element.
			if ((coline.product == (int)CONFIG_TYPE.CONFIG_CV)
				&& (coline.config["PED.MappedData.sMinDesignTemp"].Length > 0))
			{
				condition = doc.CreateElement("condition");
				condition.SetAttribute("conditionnum", 2.ToString());
				condition.SetAttribute("caption", "Min");

				pressure = doc.CreateElement("pressure");
				pressure.SetAttribute("units", "bar g");
				// The Min condition reuses the maximum design pressure. Only its temperature comes
				// from the minimum key.
				if (coline.config["PED.MappedData.sDesignPress"].Length > 0) { pressure.InnerText = coline.config["PED.MappedData.sDesignPress"]; }
				condition.AppendChild(pressure);

				temperature = doc.CreateElement("temperature");
				temperature.SetAttribute("units", "deg C");
				if (coline.config["PED.MappedData.sMinDesignTemp"].Length > 0) { temperature.InnerText = coline.config["PED.MappedData.sMinDesignTemp"]; }
				condition.AppendChild(temperature);

				designConditions.AppendChild(condition);
			}

			return designConditions;
		}

		/// <summary>
		/// Writes numbered service conditions. The count and the caption key pattern depend on the
		/// product, and the pressure and temperature keys follow the same numbering.
		/// </summary>
		private XmlElement writeServiceConditions(XmlDocument doc, COLine coline)
		{
			XmlElement serviceConditions = doc.CreateElement("serviceconditions");

			XmlElement condition, pressure, temperature;
			int numberOfConditions;
			string conditionLabel;

			// CV and SCV use eight conditions with the Sizing caption keys, and LLC uses four with
			// the ServiceLevel label keys.
			switch ((CONFIG_TYPE)coline.product)
			{
				case CONFIG_TYPE.CONFIG_CV:
					numberOfConditions = 8;
					conditionLabel = "Parameters.Sizing.ServiceData.ServiceConditions.Labels.Caption{0}";
					break;
				case CONFIG_TYPE.CONFIG_LLC:
					numberOfConditions = 4;
					conditionLabel = "ServiceLevel.sCond{0}Label";
					break;
				case CONFIG_TYPE.CONFIG_SCV:
					numberOfConditions = 8;
					conditionLabel = "Parameters.Sizing.ServiceData.ServiceConditions.Labels.Caption{0}";
					break;
				// An unrecognised product gets an empty serviceconditions element instead of an
				// exception.
				default:
					return serviceConditions;
			}

			// Keys are numbered from 1. For example, i = 0 reads "…Labels.Caption1" and
			// "PED.MappedData.Condition1.sPressure".
			for (int i = 0; i < numberOfConditions; i++)
			{
				condition = doc.CreateElement("condition");
				condition.SetAttribute("conditionnum", (i + 1).ToString());
				// Every numbered caption and condition key must exist in the line's CONFIG, or the
				// indexer throws KeyNotFoundException.
				condition.SetAttribute("caption", coline.config[String.Format(conditionLabel, i + 1)]);

				pressure = doc.CreateElement("pressure");
				pressure.SetAttribute("units", "bar g");
				if (coline.config[String.Format("PED.MappedData.Condition{0}.sPressure", i + 1)].Length > 0) { pressure.InnerText = coline.config[String.Format("PED.MappedData.Condition{0}.sPressure", i + 1)]; }
				condition.AppendChild(pressure);

				temperature = doc.CreateElement("temperature");
				temperature.SetAttribute("units", "deg C");
				if (coline.config[String.Format("PED.MappedData.Condition{0}.sTemperature", i + 1)].Length > 0) { temperature.InnerText = coline.config[String.Format("PED.MappedData.Condition{0}.sTemperature", i + 1)]; }
				condition.AppendChild(temperature);

				serviceConditions.AppendChild(condition);
			}

			return serviceConditions;
		}

		/// <summary>
		/// Only CV and LLC lines have a selection writer, so SCV lines get an empty selection
		/// element.
		/// </summary>
		private XmlElement writeSelection(XmlDocument doc, COLine coline)
		{
			XmlElement selection = doc.CreateElement("selection");

			// The cast matches the product code, because loadVNXItems built the line subclass from
			// that same code.
			switch ((CONFIG_TYPE)coline.product)
			{
				case CONFIG_TYPE.CONFIG_CV:
					writeCVSelection(doc, (COLineCv)coline, selection);
					break;
				case CONFIG_TYPE.CONFIG_LLC:
					writeLLCSelection(doc, (COLineLlc)coline, selection);
					break;
			}

			return selection;
		}

		/// <summary>
		/// Writes each valve attribute as an element with a selecttype attribute taken from
		/// attrtype2string, plus the seriesid and series.
		/// </summary>
		private void writeCVSelection(XmlDocument doc, COLineCv coline, XmlElement root)
		{
			XmlElement seriesid = doc.CreateElement("seriesid");
			seriesid.InnerText = coline.seriesid.ToString();
			root.AppendChild(seriesid);

			XmlElement series = doc.CreateElement("series");
			series.InnerText = coline.series;
			root.AppendChild(series);

			XmlElement model = doc.CreateElement("model");
			// Each attribute type here was set through vs2attrtype, or chosen directly for size,
			// so the lookup always finds an entry.
			model.SetAttribute("selecttype", attrtype2string[coline.model.attrType]);
			model.InnerText = coline.model.attrValue;
			root.AppendChild(model);

			XmlElement bonnettype = doc.CreateElement("bonnettype");
			bonnettype.SetAttribute("selecttype", attrtype2string[coline.bonnettype.attrType]);
			bonnettype.InnerText = coline.bonnettype.attrValue;
			root.AppendChild(bonnettype);

			XmlElement trimtype = doc.CreateElement("trimtype");
			trimtype.SetAttribute("selecttype", attrtype2string[coline.trimtype.attrType]);
			trimtype.InnerText = coline.trimtype.attrValue;
			root.AppendChild(trimtype);

			XmlElement seatringtype = doc.CreateElement("seatringtype");
			seatringtype.SetAttribute("selecttype", attrtype2string[coline.seatringtype.attrType]);
			seatringtype.InnerText = coline.seatringtype.attrValue;
			root.AppendChild(seatringtype);

			XmlElement size = doc.CreateElement("size");
			size.SetAttribute("selecttype", attrtype2string[coline.size.attrType]);
			size.InnerText = coline.size.attrValue;
			root.AppendChild(size);

			XmlElement rating = doc.CreateElement("rating");
			rating.SetAttribute("selecttype", attrtype2string[coline.rating.attrType]);
			rating.InnerText = coline.rating.attrValue;
			root.AppendChild(rating);

			XmlElement endconnection = doc.CreateElement("endconnection");
			endconnection.SetAttribute("selecttype", attrtype2string[coline.endconnection.attrType]);
			endconnection.InnerText = coline.endconnection.attrValue;
			root.AppendChild(endconnection);

			XmlElement outletschedule = doc.CreateElement("outletschedule");
			outletschedule.SetAttribute("selecttype", attrtype2string[coline.outletschedule.attrType]);
			// The outlet schedule is the only selection value guarded for emptiness. The other
			// elements take their value text as it is.
			if (coline.outletschedule.attrValue.Length > 0) { outletschedule.InnerText = coline.outletschedule.attrValue; }
			root.AppendChild(outletschedule);

			XmlElement body = doc.CreateElement("body");
			body.SetAttribute("selecttype", attrtype2string[coline.bodymatl.attrType]);
			body.InnerText = coline.bodymatl.attrValue;
			root.AppendChild(body);

			XmlElement bolting = doc.CreateElement("bolting");
			bolting.SetAttribute("selecttype", attrtype2string[coline.bolting.attrType]);
			bolting.InnerText = coline.bolting.attrValue;
			root.AppendChild(bolting);
		}

		/// <summary>
		/// Writes the LLC selection elements. The model has no selecttype attribute, because it is
		/// read from a single key with no special flag.
		/// </summary>
		private void writeLLCSelection(XmlDocument doc, COLineLlc coline, XmlElement root)
		{
			XmlElement seriesid = doc.CreateElement("seriesid");
			seriesid.InnerText = coline.seriesid.ToString();
			root.AppendChild(seriesid);

			XmlElement series = doc.CreateElement("series");
			series.InnerText = coline.series;
			root.AppendChild(series);

			XmlElement model = doc.CreateElement("model");
			// The model is a plain string on LLC lines, not a cfgAttribute.
			model.InnerText = coline.model;
			root.AppendChild(model);

			XmlElement mounting = doc.CreateElement("mounting");
			mounting.SetAttribute("selecttype", attrtype2string[coline.mounting.attrType]);
			mounting.InnerText = coline.mounting.attrValue;
			root.AppendChild(mounting);

			XmlElement size = doc.CreateElement("size");
			size.SetAttribute("selecttype", attrtype2string[coline.size.attrType]);
			size.InnerText = coline.size.attrValue;
			root.AppendChild(size);

			XmlElement range = doc.CreateElement("range");
			range.SetAttribute("selecttype", attrtype2string[coline.range.attrType]);
			range.InnerText = coline.range.attrValue;
			root.AppendChild(range);

			XmlElement rating = doc.CreateElement("rating");
			rating.SetAttribute("selecttype", attrtype2string[coline.rating.attrType]);
			rating.InnerText = coline.rating.attrValue;
			root.AppendChild(rating);

			XmlElement endconnection = doc.CreateElement("endconnection");
			endconnection.SetAttribute("selecttype", attrtype2string[coline.endconnection.attrType]);
			endconnection.InnerText = coline.endconnection.attrValue;
			root.AppendChild(endconnection);

			XmlElement construction = doc.CreateElement("construction");
			construction.SetAttribute("selecttype", attrtype2string[coline.construction.attrType]);
			construction.InnerText = coline.construction.attrValue;
			root.AppendChild(construction);

			XmlElement bolting = doc.CreateElement("bolting");
			bolting.SetAttribute("selecttype", attrtype2string[coline.bolting.attrType]);
			bolting.InnerText = coline.bolting.attrValue;
			root.AppendChild(bolting);
		}

		/// <summary>
		/// Only CV and LLC have a mapped-data writer, so SCV lines get an empty mappeddata element,
		/// even though loadScvItem reads mapped values.
		/// </summary>
		private XmlElement writeMappedData(XmlDocument doc, COLine coline)
		{
			XmlElement mappedData = doc.CreateElement("mappeddata");
			switch ((CONFIG_TYPE)coline.product)
			{
				case CONFIG_TYPE.CONFIG_CV:
					writeCVMappedData(doc, (COLineCv)coline, mappedData);
					break;
				case CONFIG_TYPE.CONFIG_LLC:
					writeLLCMappedData(doc, (COLineLlc)coline, mappedData);
					break;
			}
			return mappedData;
		}

		/// <summary>
		/// Each mapped value gets an element, and an empty value leaves that element without text.
		/// </summary>
		private void writeCVMappedData(XmlDocument doc, COLineCv coline, XmlElement root)
		{
			XmlElement model = doc.CreateElement("model");
			if (coline.mappedmodel.Length > 0) { model.InnerText = coline.mappedmodel; }
			root.AppendChild(model);

			XmlElement size = doc.CreateElement("size");
			if (coline.mappedsize.Length > 0) { size.InnerText = coline.mappedsize; }
			root.AppendChild(size);

			XmlElement rating = doc.CreateElement("rating");
			if (coline.mappedrating.Length > 0) { rating.InnerText = coline.mappedrating; }
			root.AppendChild(rating);

			XmlElement endconnection = doc.CreateElement("endconnection");
			if (coline.mappedendconnection.Length > 0) { endconnection.InnerText = coline.mappedendconnection; }
			root.AppendChild(endconnection);

			XmlElement body = doc.CreateElement("body");
			if (coline.mappedbodymatl.Length > 0) { body.InnerText = coline.mappedbodymatl; }
			root.AppendChild(body);

			XmlElement bolting = doc.CreateElement("bolting");
			if (coline.mappedbolting.Length > 0) { bolting.InnerText = coline.mappedbolting; }
			root.AppendChild(bolting);
		}

		/// <summary>
		/// Same layout as the CV mapped data, but with range and construction in place of body
		/// material.
		/// </summary>
		private void writeLLCMappedData(XmlDocument doc, COLineLlc coline, XmlElement root)
		{
			XmlElement model = doc.CreateElement("model");
			if (coline.mappedmodel.Length > 0) { model.InnerText = coline.mappedmodel; }
			root.AppendChild(model);

			XmlElement size = doc.CreateElement("size");
			if (coline.mappedsize.Length > 0) { size.InnerText = coline.mappedsize; }
			root.AppendChild(size);

			XmlElement range = doc.CreateElement("range");
			if (coline.mappedrange.Length > 0) { range.InnerText = coline.mappedrange; }
			root.AppendChild(range);

			XmlElement rating = doc.CreateElement("rating");
			if (coline.mappedrating.Length > 0) { rating.InnerText = coline.mappedrating; }
			root.AppendChild(rating);

			XmlElement endconnection = doc.CreateElement("endconnection");
			if (coline.mappedendconnection.Length > 0) { endconnection.InnerText = coline.mappedendconnection; }
			root.AppendChild(endconnection);

			XmlElement construction = doc.CreateElement("construction");
			if (coline.mappedconstruction.Length > 0) { construction.InnerText = coline.mappedconstruction; }
			root.AppendChild(construction);

			XmlElement bolting = doc.CreateElement("bolting");
			if (coline.mappedbolting.Length > 0) { bolting.InnerText = coline.mappedbolting; }
			root.AppendChild(bolting);
		}

		/// <summary>
		/// Reads the Version property that DAO exposes on the database's UserDefined document. Any
		/// failure along the way falls back to "0.00".
		/// </summary>
		private double getVNXVersion(OleDbConnection cn)
		{
			double version = 0.0;
			string verstr;
			DBEngine dbEngine;
			Database vnxDatabase = null;
			Container vnxContainer;
			Document vnxDocument;
			Property vnxProperty;

			try
			{
				// DAO opens the same file the OLE DB connection points to, as a second handle.
				dbEngine = new DBEngine();
				// The arguments open the database in shared rather than exclusive mode, and leave
				// read-only and connect options at their defaults.
				vnxDatabase = dbEngine.OpenDatabase(cn.DataSource, false, Missing.Value, Missing.Value);
				vnxContainer = vnxDatabase.Containers["Databases"];
				vnxDocument = vnxContainer.Documents["UserDefined"];
				vnxProperty = vnxDocument.Properties["Version"];
				verstr = vnxProperty.Value.ToString();
				vnxDatabase.Close();
			}
			catch(Exception)
			{
				// The database may have opened before a later lookup failed, so it is closed here
				// if it exists.
				if (vnxDatabase != null)
					vnxDatabase.Close();
				// The fallback text goes through the same parsing below and gives 0.0.
				verstr = "0.00";
			}

			// Only the first two dot-separated parts are kept, so "4.01.7" becomes "4.01" and
			// parses to 4.01, whatever the machine's culture; "4" stays "4". When the DAO lookup
			// fails, the fallback "0.00" parses to 0.0, which LoadVNX then rejects as below the
			// minimum.
			string[] nums = verstr.Split(".".ToCharArray());
			verstr = String.Join(".", nums, 0, Math.Min(nums.Length, 2));
			version = Double.Parse(verstr, System.Globalization.CultureInfo.InvariantCulture);
			return version;
		}

		/// <summary>
		/// The shared lookup behind all typed getters. It requires a non-empty key that is present
		/// in the line's CONFIG, and throws with the line number otherwise, so one missing key
		/// aborts the whole load.
		/// </summary>
		private string getParmValue(COLine coline, string key)
		{
			string value;
			if (String.IsNullOrEmpty(key))
			{
				throw new Exception("Missing key value in call to getParmValue() for line " + coline.lineno.ToString());
			}
			// Absent keys fail here. A key that is present with an empty value passes through as
			// "".
			if (!coline.config.ContainsKey(key))
			{
				throw new Exception("Unable to locate key \"" + key + "\" for line " + coline.lineno.ToString());
			}
			value = coline.config[key];
			// loadConfig already trimmed the values; this second Trim only matters for
			// dictionaries built some other way.
			return value.Trim();
		}

		private string getParmValueS(COLine coline, string key)
		{
			return getParmValue(coline, key);
		}

		/// <summary>
		/// Converts a parameter to a double and returns 0.0 when it cannot be parsed. A missing key
		/// still throws from getParmValue.
		/// </summary>
		private double getParmValueF(COLine coline, string key)
		{
			double value;
			string parm = getParmValue(coline, key);
			try
			{
				// Double.Parse uses the current culture, so the decimal separator it accepts
				// depends on the machine's settings.
				value = Double.Parse(parm);
			}
			catch
			{
				value = 0.0;
			}
			return value;
		}

		/// <summary>
		/// Converts a parameter to an int. Text that is not an integer, such as "1.5" or "", yields
		/// 0. For the Specials flags, 0 then maps to standard in vs2attrtype.
		/// </summary>
		private int getParmValueL(COLine coline, string key)
		{
			int value;
			string parm = getParmValue(coline, key);
			try
			{
				// Int32.Parse accepts a leading sign, so flag values such as "-1" and "-2" parse
				// as written.
				value = Int32.Parse(parm);
			}
			catch
			{
				value = 0;
			}
			return value;
		}

		/// <summary>
		/// Treats any nonzero integer as true. For example, "-1" gives true, and both "0" and
		/// unparsable text give false.
		/// </summary>
		private Boolean getParmValueB(COLine coline, string key)
		{
			Boolean value = (getParmValueL(coline, key) == 0) ? false : true;
			return value;
		}
	}
}
