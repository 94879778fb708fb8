// Stand-in for the SIM card-terminal SDK (SIM.Charge, the Verifone-style pad the code calls "UPED":
// card swipe, manual entry, PIN and signature capture). No pad is attached here: the pad never
// initialises, reads no card, no PIN and no signature, and every request fails with ErrorCode 1.
using System;

namespace SIM
{
    public class Charge
    {
        /// <summary>The pad model; the values are the DeviceID numbers of pos_devicesetting.</summary>
        public enum DeviceType { }

        public delegate void CardSwipeEventHandler();
        public delegate void CancelEventHandler();
        public delegate void ErrEventHandler();

#pragma warning disable 67 // with no device attached the events are never raised
        public event CardSwipeEventHandler CardSwipe;
        public event CancelEventHandler Cancel;
        public event ErrEventHandler Err;
#pragma warning restore 67

        const string NoDevice = "No pad attached";

        /// <summary>A pad on the network.</summary>
        public Charge(string ipAddress, string port, bool ssl, string sslCertificate, string connectTimeout, DeviceType deviceType, int loggingLevel)
        {
            Fail();
        }

        /// <summary>A pad on a serial port.</summary>
        public Charge(string comPort, string baud, string parity, string dataBits, DeviceType deviceType, int loggingLevel)
        {
            Fail();
        }

        public bool IsInitialized { get; private set; }

        /// <summary>"" when the pad is idle.</summary>
        public string State { get; private set; } = "";

        public int ErrorCode { get; private set; }
        public string ErrorDescription { get; private set; } = "";
        public long SwipeTimeout { get; set; }

        public string GetCard { get; private set; } = "";
        public string GetExpDate { get; private set; } = "";
        public string GetMember { get; private set; } = "";

        /// <summary>The signature as a base64 image; "" when none was taken.</summary>
        public string GetSignatureData { get; private set; } = "";

        public bool RequestCardSwipe()
        {
            return Fail();
        }

        public bool RequestManualCardEntry()
        {
            return Fail();
        }

        public bool PromptForCustomerSignature()
        {
            return Fail();
        }

        /// <summary>Sends a form command to the pad and returns its answer; "" with no pad.</summary>
        public string SendMxCommand(string command, bool waitForAnswer, bool clearFirst, string timeout)
        {
            Fail();
            return "";
        }

        public void CancelTransaction()
        {
            State = "";
        }

        public void ClearProps()
        {
            GetCard = "";
            GetExpDate = "";
            GetMember = "";
            GetSignatureData = "";
            ErrorCode = 0;
            ErrorDescription = "";
            State = "";
        }

        bool Fail()
        {
            ErrorCode = 1;
            ErrorDescription = NoDevice;
            return false;
        }
    }
}
