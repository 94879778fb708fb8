/*
 * Sends a file as a fax through the fax server named in the shared global settings. It returns
 * true once the job is submitted, and false for an empty number or any failure, which is shown in
 * a message box.
 */
using System;
using FAXCOMLib;
using System.Windows.Forms;
namespace DrateFen
{
    public class FaxDocument
    {
        public static bool SendFax(string DocumentName, string FileName, string RecipientName, string FaxNumber)
        {
            if (FaxNumber != "")
            { try
            {
                    FAXCOMLib.FaxServer server = new FAXCOMLib.FaxServerClass();
                    server.Connect(GlobalData.GlobalVariables.FaxMachine);
                    // The server must be connected before it can build a document from the file
                    // path.
                    FAXCOMLib.FaxDoc doc = (FAXCOMLib.FaxDoc)server.CreateDocument(FileName);
                    doc.RecipientName = RecipientName;
                    doc.FaxNumber = FaxNumber;
                    doc.DisplayName = DocumentName;
                    int jobID = doc.Send();
                    server.Disconnect();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }
                // Reached only when FaxNumber is empty, so no server connection is made.
                return false;
            
        }
    }
}
