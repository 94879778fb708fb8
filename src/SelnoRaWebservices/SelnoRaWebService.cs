using System.Configuration;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace DrateFen.SelnoRaWebservices
{
    /// <summary>
    /// Proxy of the vendor's central drug-data web service (SOAP). Its address is the
    /// "SelnoRaWebService" setting in App.config.
    /// </summary>
    [WebServiceBinding(Name = "SelnoRaWebServiceSoap", Namespace = "http://tempuri.org/")]
    public class SelnoRaWebService : SoapHttpClientProtocol
    {
        public SelnoRaWebService()
        {
            this.Url = ConfigurationManager.AppSettings["SelnoRaWebService"];
        }

        /// <summary>Runs a query (encoded with ClsGeneral.EncodePassword) on the central database.</summary>
        [SoapDocumentMethod("http://tempuri.org/GetRetailData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetRetailData(string query, string userName, string password)
        {
            object[] results = this.Invoke("GetRetailData", new object[] { query, userName, password });
            return (DataTable)results[0];
        }
    }
}
