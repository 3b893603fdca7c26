/*
 * Builds the note records and exception list for the current order line. Quality plan notes come
 * from plan ids read from configuration parameters. User and technical notes come from database
 * rows linked to the line, and the exception list depends on the line's product code. Both note
 * loaders add each typeNote to m_ItemNotes and also store it in m_AllSelectedItemNotes by
 * reference, where the first note for a reference is kept. IsStdTecNotes decides whether a
 * database note is labelled technical or user. On failure, each method calls
 * ExceptionHandler.HandleException when iAppMode is 0; in any other mode it writes a log entry and
 * ends the process with exit code 7.
 */
#define NOMSXML
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics; // Process

namespace LorraRex
{
	public partial class QSRC : System.ComponentModel.Component
	{
    void LoadItemQualityPlans(string szline)
		{
      typeNote anote = new typeNote();

      try
      {
        // Collects every nonzero plan id in the fixed order of the checks below, and notes are
        // added in that same order; ids are stored boxed as Int64, which the cast in the loop
        // relies on.
        ArrayList iQA = new ArrayList();

        Int64 QAId = 0;
        // Get FACTORY_DATA.ini list of Quality plans
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.General.Cleaning.iCleaning");
        // A zero from GetParmValueL means the plan is not configured and it is skipped; each
        // parameter below repeats this read-and-test step.
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.General.Packaging.iPackaging");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.Doc.CertComp.iCertComp");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.Doc.CertMatPCP.iCertMatPCP");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.Doc.CertMatPRP.iCertMatPRP");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.Doc.CompFrenReg.iCompFrenReg");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.Doc.CompGermReg.iCompGermReg");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.Doc.CompEuroDir.iCompEuroDir");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.Doc.CustAgree.iCustAgree");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.Doc.DocBox.iDocBox");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.Doc.CertMatBolt.iCertMatBolt");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.Doc.CertMatTrim.iCertMatTrim");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.QAControl.Vendor.iVendor");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.QAControl.Welding.iWelding");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.QAControl.PartControl.iPartControl");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.QAControl.Visual.iVisual");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.FuncTest.ActAirLeak.iActAirLeak");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.FuncTest.StrokeTime.iStrokeTime");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.FuncTest.PackLeak.iPackLeak");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.FuncTest.SeatLeak.iSeatLeak");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.FuncTest.HydroTest.iHydroTest");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.FuncTest.Performance.iPerformance");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.FuncTest.HysDead.iHysDead");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.NonDestExam.PAMIRep.iPAMIRep");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.NonDestExam.PAMI.iPAMI");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.NonDestExam.NACE.iNACE");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.NonDestExam.DyePen.iDyePen");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.NonDestExam.Radio.iRadio");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = GetParmValueL("Parameters.FactoryData.QualityPlans.NonDestExam.MagParticle.iMagParticle");
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        // Always print this NACE certificate
        QAId = GetParmValueL("QualityPlans.Doc.iCertBaseNace");
        // This id passes the same zero test as the others, so it is added only when its parameter
        // returns a nonzero value.
        if (QAId != 0)
        {
          iQA.Add(QAId);
        }
        QAId = 0;
        // Load Quality plans for configured line
        for (int i = 0; i < iQA.Count; i++) // loop over selected notes
        {
          // Unboxing must name Int64 exactly, because only Int64 values were added; any other
          // target type would throw InvalidCastException.
          QAId = (Int64)iQA[i];
          anote.szNoteReference = QAId.ToString();
          // When m_bFactory is true, only plans that IsQPStandard rejects become notes; otherwise
          // every collected plan does. Both branches build the note the same way.
          if (m_bFactory)
          {
            // Load only plan that are not in standard
            if (IsQPStandard(QAId) == false)
            {
              anote.szNoteType = "B - Factory Quality Plans";
              anote.szNoteCategory = GetQPCategory(QAId);
              anote.szNoteSubject = GetQPTitle(QAId);
              anote.szNoteText = GetQPDesc(QAId);
              // The note text is the description, a blank line, then the factory procedure; for
              // example "Desc" and "Proc" give "Desc\n\nProc".
              anote.szNoteText = anote.szNoteText + "\n\n";
              anote.szNoteText = anote.szNoteText + GetQPFactoryProcedure(QAId);
              // m_ItemNotes receives every note, including repeated plan ids, while the dictionary
              // keeps only the first note for each reference string.
              m_ItemNotes.Add(anote);
              if (!m_AllSelectedItemNotes.ContainsKey(anote.szNoteReference))
                m_AllSelectedItemNotes.Add(anote.szNoteReference, anote);
            }
          }
          else
          {
            anote.szNoteType = "B - Factory Quality Plans";
            anote.szNoteCategory = GetQPCategory(QAId);
            anote.szNoteSubject = GetQPTitle(QAId);
            anote.szNoteText = GetQPDesc(QAId);
            anote.szNoteText = anote.szNoteText + "\n\n";
            anote.szNoteText = anote.szNoteText + GetQPFactoryProcedure(QAId);
            m_ItemNotes.Add(anote);
            if (!m_AllSelectedItemNotes.ContainsKey(anote.szNoteReference))
              m_AllSelectedItemNotes.Add(anote.szNoteReference, anote);
          }

        }
			}
			catch (Exception ex)
			{        
        // Mode 0 hands the error to HandleException and returns normally; other modes log it and
        // terminate with exit code 7.
        if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, ex, "LoadItemQualityPlans", "QSRC");
				}
        else
        {
					ExceptionHandler.WriteLog(ex.Message, "LoadItemQualityPlans", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
					Environment.Exit(7);
        }
			}
		}

    // Function to identify standard technical notes
    bool IsStdTecNotes(string sRef)
    {
      string sConfirmRef = "";
      // References shorter than three characters cannot carry the prefix, and Substring(0,3) would
      // throw on them.
      if(sRef.Length < 3)
      {
        return false;
      }

      // If ref starts with SYS
      if (sRef.Substring(0,3).ToUpper() == "SYS")
      {
        // check if its greater than SYS20
        sConfirmRef = sRef.Substring(3); // extract chars after SYS
        try
        {
          sConfirmRef = sConfirmRef.Trim();
          // The trimmed text after the prefix must be exactly two characters: "SYS07" continues,
          // but "SYS7" and "SYS007" are user notes.
          if (sConfirmRef.Length != 2)
          {
            return false;
          }
          else // check refrerence numeric
          {
            // TryParse rejects non-numeric text such as "1A". A parsed value above 20 is rejected,
            // so "SYS20" counts as standard and "SYS21" does not.
            Int16 numValue = 0;
            // conversion will only work if there are only digits
            if (Int16.TryParse(sConfirmRef.ToString(), out numValue))
            {
              // if number is greater than 20
              if (Int16.Parse(sConfirmRef.ToString()) > 20)
              {
                return false;
              }
            }
            else
            {
              return false;
            }
          } // check numeric
        }
        catch (Exception ex)
        {
          if (iAppMode == 0)
          {
            ExceptionHandler.HandleException(iAppMode, ex, "IsStdTecNotes", "QSRC");
          }
          else
          {
            ExceptionHandler.WriteLog(ex.Message, "IsStdTecNotes", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
            Environment.Exit(7);
          }
          // After the error is handled, the reference is reported as non-standard, so the caller
          // labels it a user note.
          return false;
        }
      } // acquired tec ref
      else // its not starting so its a user note
      {
        return false;
      }
      // Reached only for a case-insensitive "SYS" prefix followed by a two-character number no
      // greater than 20.
      return true;
    }
		
    void LoadItemUserNotes(string szline)
		{
			System.Data.OleDb.OleDbDataReader reader = null;
			try
			{
				string str;
				typeNote anote = new typeNote();
				// Joins the notes table to the line link table on the note id, keeps rows for one
				// line number, and sorts them by reference.
				str = "Select FACTORY_NOTES.REFERENCE, FACTORY_NOTES.TITLE, FACTORY_NOTES.DESCRIPTION, FACTORY_NOTES.LIST_PRICE ";
				str +=   "From FACTORY_NOTES, CO_LINE_FN ";
				str +=   "WHERE FACTORY_NOTES.FACTORY_NOTE_ID = CO_LINE_FN.FACTORY_NOTE_ID ";
				str +=   "AND CO_LINE_FN.LINE_NO = ?";
				str +=   " ORDER BY FACTORY_NOTES.REFERENCE;";

				System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(str, this.m_vnxconn);
				// OleDb binds parameters by position, not by name, so this single value fills the
				// single "?" in the query.
				cmd.Parameters.AddWithValue("?", szline);
				reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					// IsStdTecNotes chooses the label group: non-standard references get "C - "
					// user note labels and standard ones get "B - " technical note labels.
					if (IsStdTecNotes(reader.GetValue(reader.GetOrdinal("REFERENCE")).ToString()) == false)
					{
						// Language ids 1 to 6 select label text, and any other id falls to the
						// English labels; the "C - " prefix is kept in every language.
						switch (this.m_LanguageID)
						{
							case 1: /* English */
								anote.szNoteType = "C - User Notes";
								anote.szNoteCategory = "User Note";
								break;
							case 2: /* French */
								anote.szNoteType = "C - Commentaires techniques";
								anote.szNoteCategory = "Commentaires techniques";
								break;
							case 3: /* German */
								anote.szNoteType = "C - User Notes";
								anote.szNoteCategory = "User Note";
								break;
							case 4: /* Spanish */
								anote.szNoteType = "C - Notas de Usuario";
								anote.szNoteCategory = "Notas de Usuario";
								break;
							case 5: /* Italian */
								anote.szNoteType = "C - User Notes";
								anote.szNoteCategory = "User Note";
								break;
							case 6: /* Brazilien */
								anote.szNoteType = "C - Notas do Usuário";
								anote.szNoteCategory = "Notas do Usuário";
								break;
							default: /* English */
								anote.szNoteType = "C - User Notes";
								anote.szNoteCategory = "User Note";
								break;
						}
					}
					else
					{
						// Same language mapping for standard references, each with the "B - "
						// prefix.
						switch (this.m_LanguageID)
						{
							case 1: /* English */
								anote.szNoteType = "B - Technical Notes";
								anote.szNoteCategory = "Technical Note";
								break;
							case 2: /* French */
								anote.szNoteType = "B - Remarques Techniques ";
								anote.szNoteCategory = "Remarques Techniques ";
								break;
							case 3: /* German */
                anote.szNoteType = "B - Technical Notes";
								anote.szNoteCategory = "Technical Note";
								break;
							case 4: /* Spanish */
								anote.szNoteType = "B - Notas Técnicas Estándar";
								anote.szNoteCategory = "Notas Técnicas Estándar";
								break;
							case 5: /* Italian */
								anote.szNoteType = "B - Technical Notes";
								anote.szNoteCategory = "Technical Note";
								break;
							case 6: /* Brazilien */
								anote.szNoteType = "B - Notas Técnicas padrão";
								anote.szNoteCategory = "Notas Técnicas padrão";				
                break;
							default: /* English */
								anote.szNoteType = "B - Technical Notes";
								anote.szNoteCategory = "Technical Note";
								break;
						}
					}
					// Every column is read through ToString, so a DBNull value becomes an empty
					// string. szNoteRef is cleared for each row because anote is reused across
					// rows.
					anote.szNoteReference = reader.GetValue(reader.GetOrdinal("REFERENCE")).ToString();
					anote.szNoteSubject = reader.GetValue(reader.GetOrdinal("TITLE")).ToString();
					anote.szNoteText = reader.GetValue(reader.GetOrdinal("DESCRIPTION")).ToString();
					anote.szNoteRef = "";
					anote.szNotePrice = reader.GetValue(reader.GetOrdinal("LIST_PRICE")).ToString();
          // Load translations
          // load translations when line language is not english
          if (m_LanguageID != 1) // if prinit is not english
          {
            // Runs for every language id other than 1, including unknown ids that got English
            // labels above. It receives anote by ref and can replace the fields just set.
            this.getTransTechnicalNotes(ref anote, anote.szNoteReference.ToString());


          }

							// Same rule as for quality plans: every row goes to m_ItemNotes, but
							// only the first note for a reference goes into the dictionary.
							this.m_ItemNotes.Add(anote);
							if (!this.m_AllSelectedItemNotes.ContainsKey(anote.szNoteReference))
								this.m_AllSelectedItemNotes.Add(anote.szNoteReference, anote);
				}
				// Closes the reader on the normal path; the finally block also closes it when the
				// loop or query throws.
				if (reader.IsClosed == false)
				{
					reader.Close();
				}
				cmd.Dispose();
			}
			catch (Exception ex)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, ex, "LoadItemUserNotes", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(ex.Message, "LoadItemUserNotes", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
					Environment.Exit(7);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
		}
		/// <summary>
		/// Rebuilds m_ExceptionArray for m_currentline by calling the loader that matches its
		/// product code.
		/// </summary>
		void LoadExceptions()
		{
			try
			{
				// Clearing first means a product code with no matching branch leaves an empty list
				// rather than entries from an earlier line.
				this.m_ExceptionArray.Clear();
				if (this.m_currentline.product == "1")
				{
					LoadCvExceptions();
				}
				if (this.m_currentline.product == "2")
				{
					LoadLvExceptions();
				}
				// Product codes are compared as exact strings from "3" to "9", so values such as
				// "10", "0", " 3" or null run no loader.
				if (this.m_currentline.product == "3" || this.m_currentline.product == "4" || this.m_currentline.product == "5" || this.m_currentline.product == "6" || this.m_currentline.product == "7" || this.m_currentline.product == "8" || this.m_currentline.product == "9")
				{
					LoadAccyItemExceptions();
				}
			}
			catch (Exception ex)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, ex, "LoadExceptions", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(ex.Message, "LoadExceptions", "QSRC", ref notifyIcon1, this.sVNXFile, this.sPrintStartTime);
					Environment.Exit(7);
				}
			}
		}
  }
}
