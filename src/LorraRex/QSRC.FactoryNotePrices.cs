/*
 * Reads the factory notes attached to one order line and appends a priced entry for each note with
 * a positive list price to the caller's list. One reused entry carries the fixed category and sort
 * fields, and each row overwrites its name and price fields before it is added. Any failure is
 * either reported through the exception handler or logged before the process exits.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms; 
using System.Xml.XPath;


namespace LorraRex
{
	/// <summary>
	/// Summary description for QSRC.
	/// </summary>
	public partial class QSRC : System.ComponentModel.Component
	{
       private void LoadItemFactoryNotePricesExcel(string szline, ArrayList m_CurrentComponentPrices)
       {
           System.Data.OleDb.OleDbCommand cmd = null;
           System.Data.OleDb.OleDbDataReader DR = null;
           try
           {


               string sqlstr;
               typeComponentPrice sItem = new typeComponentPrice();
               sItem.nSort = 2;
               sItem.szCateogory = "Factory Notes";
               sItem.szComponent = "Factory Notes Detail";
               sItem.nComponentSort = 16;


               sqlstr = "Select FACTORY_NOTES.REFERENCE, FACTORY_NOTES.TITLE, FACTORY_NOTES.DESCRIPTION, FACTORY_NOTES.LIST_PRICE ";
               sqlstr = sqlstr + "From FACTORY_NOTES, CO_LINE_FN ";
               sqlstr = sqlstr + "WHERE FACTORY_NOTES.FACTORY_NOTE_ID = CO_LINE_FN.FACTORY_NOTE_ID ";
               // OleDb binds parameters by position, so this placeholder takes the single value
               // added below, whatever name it is given.
               sqlstr = sqlstr + "AND CO_LINE_FN.LINE_NO = ?";
               sqlstr = sqlstr + " ORDER BY FACTORY_NOTES.REFERENCE;";

               cmd = new System.Data.OleDb.OleDbCommand(sqlstr, m_vnxconn);
               // A null line number is sent as DBNull, and an equality test against NULL matches
               // no rows, so nothing is added.
               cmd.Parameters.AddWithValue("@LINE_NO", (object)szline ?? DBNull.Value);
               DR = cmd.ExecuteReader();

               string sZFN;
               string sZN;
               string sZPriceList;

               // The sort counters advance only when an entry is added, so the first added note
               // gets component sort 16 and sub sort 0, the second gets 17 and 1.
               sItem.nSubSort = 0;
               while (DR.Read())
               {
                   sZFN = DR.GetValue(DR.GetOrdinal("REFERENCE")).ToString();
                   sZN = DR.GetValue(DR.GetOrdinal("TITLE")).ToString();
                   // A NULL LIST_PRICE becomes an empty string here; such a note has no price
                   // and is skipped like one priced at zero.
                   sZPriceList = DR.GetValue(DR.GetOrdinal("LIST_PRICE")).ToString();
                   if (sZPriceList == "")
                       continue;

                   sItem.szComponent = sZFN;
                   sItem.szComponent = sItem.szComponent + "-";
                   sItem.szComponent = sItem.szComponent + sZN;
                   sItem.szSubComponentCharge = "";
                   sItem.szListPrice = "";
                   sItem.szCNPrice = sZPriceList;
                   // Every note on the line gets the same discount, read from the
                   // Pricing.fFNDiscount parameter.
                   sItem.szDiscount = GetParmValuef("Pricing.fFNDiscount").ToString();
                   sItem.szNet = getNetPrice(sItem.szCNPrice, sItem. szDiscount).ToString();
                   // Notes priced at zero or below are still computed but never added.
                   if( Convert.ToDouble(sZPriceList) > 0)
                   {
                       m_CurrentComponentPrices.Add(sItem);
                       sItem.nComponentSort = sItem.nComponentSort + 1;
                       sItem.nSubSort = sItem.nSubSort + 1;
                   }
               }

               if (!DR.IsClosed)
                   DR.Close();
               cmd.Dispose();
           }

   

           catch (Exception ex)
           {
               // In mode 0 the error goes to the handler; in any other mode it is logged and the
               // process exits with code 7.
               if (iAppMode == 0)
                   ExceptionHandler.HandleException(iAppMode, ex, "LoadItemFactoryNotePrices", "QSRC");
               else
               {
                   ExceptionHandler.WriteLog(ex.Message, "LoadItemFactoryNotePrices", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                   System.Environment.Exit(7);
               }

           }
           finally
           {
               // Releases the reader and command when an exception skipped the close above.
               if (DR != null) DR.Close();
               if (cmd != null) cmd.Dispose();
           }

       }
    }
}
