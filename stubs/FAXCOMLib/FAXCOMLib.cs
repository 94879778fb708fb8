// Stand-in for the Windows Fax Service COM interop (faxcom.dll): there is no fax server here, so Connect fails.
using System;

namespace FAXCOMLib
{
    public interface FaxDoc
    {
        string RecipientName { get; set; }
        string FaxNumber { get; set; }
        string DisplayName { get; set; }
        int Send();
    }

    public interface FaxServer
    {
        void Connect(string serverName);
        object CreateDocument(string fileName);
        void Disconnect();
    }

    public class FaxServerClass : FaxServer
    {
        public void Connect(string serverName)
        {
            throw new InvalidOperationException("No fax server can be reached at '" + serverName + "': the Windows Fax Service is not available on this machine.");
        }

        public object CreateDocument(string fileName)
        {
            throw new InvalidOperationException("Not connected to a fax server.");
        }

        public void Disconnect() { }
    }
}
