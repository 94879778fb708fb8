namespace DrateFen.CardProcess
{
    /// <summary>
    /// The answer to one card request. Result is the server's word: "CAPTURED" (a sale or return
    /// went through), "VOIDED", "DECLINED", "NOT FOUND", … With Isvalidation the request was
    /// refused before it reached the server, the server could not be reached, or the server refused
    /// a sale or return: nothing was charged, Result holds the message and ValidatedFor the field at
    /// fault ("card", "date", "amount" or "").
    /// </summary>
    public class ProcessResult
    {
        public string Result { get; set; } = "";
        public bool Isvalidation { get; set; }
        public string ValidatedFor { get; set; } = "";
        /// <summary>"Sim" when the card came from the SIM pad (the caller then offers a retry).</summary>
        public string DLLType { get; set; } = "";
        public string TroutD { get; set; } = "";
        public string TicketNumber { get; set; } = "";
        public string RefNumber { get; set; } = "";
        /// <summary>The card number as the server gives it back (masked).</summary>
        public string AcctNum { get; set; } = "";
        public string AuthAmount { get; set; } = "";
        /// <summary>The PC-Charge user the request went out as.</summary>
        public string User { get; set; } = "";
        /// <summary>The request and the answer as XML, for pos_payment (card data masked).</summary>
        public string XMLRequest { get; set; } = "";
        public string XMLResponse { get; set; } = "";
    }
}
