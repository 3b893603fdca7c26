/*
 * Writes error and progress records to log files in the user's Personal folder; each call opens
 * its file in append mode and closes it before returning. HandleException logs one timestamped
 * line and, in mode 0, also shows an error dialog. WriteLog writes a multi-line failed-print block
 * to a separate silent-mode log, then shows and disposes a tray balloon. WriteProcessLog appends a
 * caller-supplied line as given.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LorraRex
{
    public class ExceptionHandler
    {
        public ExceptionHandler()
        {

        }
        //****************************************************************************
        //Method Name : HandleException
        //Arguments   : int mode,Exception e, string sMethod, string sModule
        //return Value:  - 
        //Description : To Handle the exception and write to log file.
        //****************************************************************************
        public static void HandleException( int mode,Exception e, string sMethod, string sModule)
        {
            string sMessage = "";
            string sDescription = "";
            string sFileName = "";
              
            // The line starts with the current local time in DateTime's default string format,
            // followed by module, method and the exception message.
            sMessage = System.DateTime.Now + " -  Module:" + sModule + ",Method: " + sMethod + "," + e.Message;

            sFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            sFileName += @"\VReport.log";
            // Passing true appends to VReport.log, creating it if absent; if opening or writing
            // throws, the exception leaves this method and the dialog below is not shown.
            StreamWriter sw = new StreamWriter(sFileName, true);
            sw.WriteLine(sMessage);
            sw.Close();
            
            // Only mode 0 shows a dialog; any other mode value writes the log line alone.
            if (mode == 0)
            {
                
                sDescription += "An error occured in the application. \n\n";
                sDescription = sDescription + "Method : " + sMethod + "\n";
                sDescription = sDescription + "Module : " + sModule + "\n\n";
                sDescription = sDescription + "Error Description : " + e.Message;
                MessageBox.Show(sDescription, "LorraRex", MessageBoxButtons.OK, MessageBoxIcon.Error);
           
            }
        }

        //****************************************************************************
        //Method Name : WriteLog
        //Arguments   : string sMessage, string sMethod,string sModule
        //Return Value: -
        //Description : Writes Message in Log file
        //****************************************************************************
        public static void WriteLog(string sMessage, string sMethod, string sModule, ref NotifyIcon notify, string sVNXFile, string sPrintDate)
        {
            StreamWriter cws;
            string strMessage = "";

            // sVNXFile and sPrintDate must be non-null, since ToString is called on each after
            // this file has been opened.
            cws = new StreamWriter(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\LorraRex_SilentMode.log", true);
            cws.WriteLine("==============================================================================");
            strMessage = "  Print File Name :- " + '"' + sVNXFile.ToString() + '"'; 
            cws.WriteLine(strMessage);
            strMessage = "       Print Date :- " + sPrintDate.ToString();
            cws.WriteLine(strMessage);
            // The status line is fixed, so every call records the print job as failed, whatever
            // message is passed.
            strMessage = "     Print Status :- Print job Failed.";
            cws.WriteLine(strMessage);
            // The leading "\n" puts an extra line break inside the block before this line.
            strMessage = "\nAn error occured in the Application";
            cws.WriteLine(strMessage);
            strMessage = "       Error Time :-  " + System.DateTime.Now.ToString();
            cws.WriteLine(strMessage);
            strMessage = "           Method :- " + sMethod;
            cws.WriteLine(strMessage);
            strMessage = "           Module :- " + sModule;
            cws.WriteLine(strMessage);
            strMessage = "Error Description :- " + sMessage.ToString();
            cws.WriteLine(strMessage);
            cws.WriteLine("==============================================================================");
            cws.Close();

            notify.BalloonTipTitle = "LorraRex Running in Silent Mode";
            notify.BalloonTipText = "Working...";
            notify.BalloonTipIcon = ToolTipIcon.Error;
            // This replaces the "Working..." text set two lines above, so the balloon shows only
            // the failure text.
            notify.BalloonTipText = "Print Job Failed. Please Check the Log File for detials";
            notify.ShowBalloonTip(1);

            // The thread is blocked for 1.5 seconds so the balloon can appear before Dispose
            // removes the icon. The caller's NotifyIcon is disposed when this returns and must not
            // be used again.
            System.Threading.Thread.Sleep(1500);
            notify.Dispose();

        }
        /**************************************************************************/
        /*Function			        :   WriteProcessLog                          */
        /*Description		        :   Writes a message to the Process log file */
        /*Input				        :   string                                   */
        /*Output			        :   void                                     */
        /**************************************************************************/
        public static void WriteProcessLog(string sMessage)
        {
            string sFileName = "";
            sFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            // Unlike HandleException, no timestamp, method or module is added; the caller's text
            // is written as one line.
            sFileName += @"\VReportProcess.log";

            StreamWriter sw = new StreamWriter(sFileName, true);
            sw.WriteLine(sMessage);
            sw.Close();
               

        }//WriteProcessLog
    }//End of class ExceptionHandler
}//End of namespace
