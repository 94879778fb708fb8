using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace DrateFen.BLL
{
    public static partial class ClsGeneral
    {
        /// <summary>
        /// Posts a text message to the SMS gateway at url (RX_Miscellaneous.SMSURL) as a form: user, password, type,
        /// sender (the stamp), to (comma-separated numbers), text, module, priority and schedule. True when the gateway
        /// answers with a success status; otherwise errMsg says why.
        /// </summary>
        public static bool sendSMS(string userId, string password, string msgType, string url, string stampToSend, string sendTo,
            string text, string module, int priority, string schedule, ref string errMsg)
        {
            try
            {
                NameValueCollection form = new NameValueCollection
                {
                    { "user", userId }, { "password", password }, { "type", msgType }, { "sender", stampToSend },
                    { "to", sendTo }, { "text", text }, { "module", module }, { "priority", priority.ToString() }, { "schedule", schedule }
                };
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    byte[] answer = client.UploadValues(url, "POST", form);
                    errMsg = Encoding.UTF8.GetString(answer);
                }
                return true;
            }
            catch (Exception ex)
            {
                errMsg = "Text message not sent: " + ex.Message;
                Errorlog.WriteError("ClsGeneral", "sendSMS", ex.Message, ex);
                return false;
            }
        }
    }
}
