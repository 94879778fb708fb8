/*
 * Turns the card data in Config into requests for the PC-Charge server, and turns the server's
 * answers into ProcessResult objects. Each public request starts a key/value dictionary with
 * NewRequest, adds its own fields and hands it to Send. Send opens one TCP connection, optionally
 * wrapped in SSL, writes the encoded line and decodes the reply; a null reply becomes an
 * Unreachable result. Checks on the amount, card, expiry and TroutD run before any connection and
 * return validation results from Invalid. Each result carries the request as XML with secrets
 * masked, and the answer as XML for the Trans Inquiry screen. ReadCard and DLLType are virtual, so
 * a subclass can change how the card is read and tag its results.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;
using DrateFen.BLL;

namespace DrateFen.CardProcess
{
    /// <summary>
    /// Talks to the PC-Charge payment server at the IP and port of the user's settings.
    ///
    /// Protocol (one request per connection, UTF-8): the client sends one line of key=value pairs
    /// joined by '&amp;', each value escaped with Uri.EscapeDataString, e.g.
    ///   op=sale&amp;tender=credit&amp;user=User1&amp;merchant=123&amp;card=4111…&amp;exp=1229&amp;amount=10.00
    /// and the server answers one line in the same form, e.g.
    ///   result=DECLINED&amp;troutd=60213344&amp;ticket=60213344&amp;card=XXXXXXXXXXXX1111&amp;amount=10.00
    /// An inquiry is answered with "result=OK&amp;count=N" and then N lines, one per transaction.
    /// Operations: sale, return, void, inquiry, settle; tender credit or debit.
    /// </summary>
    public class PcChargeProcessor : ICardProcessor
    {
        /// <summary>
        /// Read afresh at each request, so the caller may change the card fields of the same Config
        /// between calls. It is protected so that a subclass's ReadCard can use it.
        /// </summary>
        protected readonly Config config;

        public PcChargeProcessor(Config config)
        {
            this.config = config;
        }

        #region Card issuer
        /// <summary>
        /// Checks prefixes in order on the digits that CardNumber finds: 4 is VISA; 51–55 or
        /// 2221–2720 is MC, e.g. "5412…" gives two = 54; 34 or 37 is AMEX; 6011, 65 or 644–649 is
        /// DISC; 36, 38 or 300–305 is DINERS; 35 is JCB. int.Parse cannot fail here, because
        /// CardNumber returns digits only.
        /// </summary>
        public string GetCardIssuer(string cardText)
        {
            string number = CardNumber(cardText);
            if (number.Length < 2)
                return "UnKn";
            int two = int.Parse(number.Substring(0, 2));
            // A number shorter than four or three digits gets 0 for those prefixes, and 0 matches
            // no range.
            int four = number.Length >= 4 ? int.Parse(number.Substring(0, 4)) : 0;
            int three = number.Length >= 3 ? int.Parse(number.Substring(0, 3)) : 0;
            if (number[0] == '4') return "VISA";
            if ((two >= 51 && two <= 55) || (four >= 2221 && four <= 2720)) return "MC";
            if (two == 34 || two == 37) return "AMEX";
            if (four == 6011 || two == 65 || (three >= 644 && three <= 649)) return "DISC";
            if (two == 36 || two == 38 || (three >= 300 && three <= 305)) return "DINERS";
            if (two == 35) return "JCB";
            return "UnKn";
        }

        /// <summary>The digits of the card number in a typed number or a track 1/track 2 swipe.</summary>
        private static string CardNumber(string cardText)
        {
            string text = (cardText ?? "").Trim();
            int start = text.IndexOf('%');
            // Track 1 starts with '%' and a format letter. For "%B4111111111111111^NAME^…" the
            // text between the letter and the first '^' is kept, here 4111111111111111.
            if (start >= 0 && text.Length > start + 1 && char.IsLetter(text[start + 1]))
            {
                int caret = text.IndexOf('^', start);
                text = caret > start ? text.Substring(start + 2, caret - start - 2) : text.Substring(start + 2);
            }
            else
            {
                // Otherwise a track 2 swipe such as ";4111111111111111=…" is cut after ';' and
                // before '='. A typed number has neither character and passes through unchanged.
                int semi = text.IndexOf(';');
                if (semi >= 0)
                    text = text.Substring(semi + 1);
                int eq = text.IndexOf('=');
                if (eq >= 0)
                    text = text.Substring(0, eq);
            }
            // Spaces and dashes are allowed and dropped, so "4111 1111-1111 1111" gives 16 digits.
            // Any other character, such as a masking X, gives "", and the callers treat that as no
            // number.
            if (text.Any(c => !char.IsDigit(c) && c != ' ' && c != '-'))
                return "";
            return new string(text.Where(char.IsDigit).ToArray());
        }
        #endregion

        #region Requests
        /// <summary>
        /// The four charge methods differ only in the op and tender they pass to Charge. Debit
        /// calls always take their amount from Config.
        /// </summary>
        public ProcessResult ProcessCreditCard(bool isFSA, string amount, string prescriptionAmount, string healthCareAmount)
        {
            return Charge("sale", "credit", isFSA, amount, prescriptionAmount, healthCareAmount);
        }

        public ProcessResult ProcessDebitCard()
        {
            return Charge("sale", "debit", false, "", "", "");
        }

        public ProcessResult ProcessReturnCreditCard(bool isFSA, string amount, string prescriptionAmount, string healthCareAmount)
        {
            return Charge("return", "credit", isFSA, amount, prescriptionAmount, healthCareAmount);
        }

        public ProcessResult ProcessReturnDebitCard()
        {
            return Charge("return", "debit", false, "", "", "");
        }

        public ProcessResult VoidTransactions(string troutD)
        {
            return Void("credit", troutD);
        }

        public ProcessResult VoidDebitCardTransactions(string troutD)
        {
            return Void("debit", troutD);
        }

        public ProcessResult TransactionEnquiry(string card, string troutD, string cardType)
        {
            // Any cardType other than "DebitCard" is sent as a credit inquiry.
            Dictionary<string, string> request = NewRequest("inquiry", cardType == "DebitCard" ? "debit" : "credit");
            request["troutd"] = (troutD ?? "").Trim();
            // Card text with no readable number, for example a masked one, is sent as an empty
            // card field.
            request["card"] = CardNumber(card);
            List<Dictionary<string, string>> records;
            Dictionary<string, string> answer = Send(request, config.TimeOutAuth, out records);
            if (answer == null)
                return Unreachable(request);

            ProcessResult result = NewResult(request, answer);
            XElement response = Response(answer);
            // RECORD_COUNT is the number of lines actually read. It is lower than the server's
            // count if the connection ended early.
            response.Add(new XElement("TRANS_INQUIRY", new XElement("RECORD_COUNT", records.Count)));
            foreach (Dictionary<string, string> record in records)
                response.Add(TransRecord(record));
            result.XMLResponse = response.ToString();
            return result;
        }

        public ProcessResult SettleBatch()
        {
            // Settlement always goes out as tender credit, so it uses the credit processor and
            // merchant number. It waits TimeOutSettlement seconds instead of TimeOutAuth.
            Dictionary<string, string> request = NewRequest("settle", "credit");
            List<Dictionary<string, string>> records;
            Dictionary<string, string> answer = Send(request, config.TimeOutSettlement, out records);
            if (answer == null)
                return Unreachable(request);
            ProcessResult result = NewResult(request, answer);
            // Replaces the "ticket" value that NewResult put here with the answer's batch number.
            result.TicketNumber = Value(answer, "batch");
            return result;
        }

        private ProcessResult Charge(string op, string tender, bool isFSA, string amount, string prescriptionAmount, string healthCareAmount)
        {
            Dictionary<string, string> request = NewRequest(op, tender);

            decimal value;
            // An FSA charge with a non-empty amount argument uses that amount; every other charge
            // uses config.Amount. For example, "$12.5" parses to 12.5 and is sent as "12.50".
            // Zero, negative or unreadable amounts stop here.
            string total = isFSA && !string.IsNullOrEmpty(amount) ? amount : config.Amount;
            if (!decimal.TryParse((total ?? "").Replace("$", "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out value) || value <= 0)
                return Invalid("Invalid Amount..!!", "amount");
            request["amount"] = value.ToString("0.00", CultureInfo.InvariantCulture);
            if (isFSA)
            {
                request["fsa"] = "1";
                // The Rx part falls back to config.FSAPrescriptionAmount. Money sends "0.00" for
                // anything it cannot parse.
                request["rxamount"] = Money(string.IsNullOrEmpty(prescriptionAmount) ? config.FSAPrescriptionAmount : prescriptionAmount);
                request["healthamount"] = Money(healthCareAmount);
            }

            // The card checks run before any connection is made, so a bad number or expiry never
            // reaches the server.
            ProcessResult invalid = ReadCard(request);
            if (invalid != null)
                return invalid;

            request["cvv"] = config.CVV2 ?? "";
            request["name"] = config.CardHolderName ?? "";
            request["street"] = config.Street ?? "";
            request["zip"] = config.Zip ?? "";
            request["tax"] = config.Tax ?? "";
            request["custcode"] = config.CustCode ?? "";
            // Only Manual == 1 marks the card as keyed by hand.
            request["manual"] = config.Manual == 1 ? "1" : "0";
            request["forced"] = config.IsForced ? "1" : "0";
            // The PIN block and key serial number are sent only with debit requests.
            if (tender == "debit")
            {
                request["pin"] = config.Pin ?? "";
                request["ksn"] = config.KeySerialNumber ?? "";
            }

            List<Dictionary<string, string>> records;
            Dictionary<string, string> answer = Send(request, config.TimeOutAuth, out records);
            if (answer == null)
                return Unreachable(request);
            ProcessResult result = NewResult(request, answer);
            // Any result other than CAPTURED, e.g. DECLINED, becomes a validation result whose
            // Result is the server's message, or "" when the server sent none. TroutD and both XML
            // texts are kept.
            if (result.Result != "CAPTURED")
            { result.Isvalidation = true; result.Result = Value(answer, "message"); }
            return result;
        }

        private ProcessResult Void(string tender, string troutD)
        {
            long id;
            // TroutD must be a whole number after trimming. It is resent in canonical form, so "
            // 0060213344" goes out as "60213344".
            if (!long.TryParse((troutD ?? "").Trim(), out id))
                return Invalid("Invalid TroutD..!!", "troutd");
            Dictionary<string, string> request = NewRequest("void", tender);
            request["troutd"] = id.ToString();
            List<Dictionary<string, string>> records;
            Dictionary<string, string> answer = Send(request, config.TimeOutAuth, out records);
            if (answer == null)
                return Unreachable(request);
            return NewResult(request, answer);
        }

        /// <summary>
        /// Puts the card number, expiry and track into the request, from the Config. Returns a
        /// validation result when the card can't be sent, null when it can.
        /// </summary>
        protected virtual ProcessResult ReadCard(Dictionary<string, string> request)
        {
            // The typed number takes priority. The track is parsed only when the typed text yields
            // no number.
            string card = config.Card, expDate = config.ExpDate, track = config.TrackData;
            string number = CardNumber(card);
            if (number == "" && !string.IsNullOrEmpty(track))
                number = CardNumber(track);
            // Requires 12 to 19 digits that also pass the Luhn check.
            if (number.Length < 12 || number.Length > 19 || !Luhn(number))
                return Invalid("Invalid Card Number..!!", "card");

            string exp = (expDate ?? "").Trim();
            int month, year;
            // ExpDate is MMyy, so "1229" gives month 12 of 2029. Any length other than 4, or a
            // month outside 1–12, fails.
            if (exp.Length != 4 || !int.TryParse(exp.Substring(0, 2), out month) || !int.TryParse(exp.Substring(2, 2), out year) || month < 1 || month > 12)
                return Invalid("Invalid Expiry Date..!!", "date");
            DateTime today = DateTime.Today;
            // Years are read as 20yy. A card stays valid through its whole expiry month: "1229"
            // passes until the end of December 2029 and fails from January 2030.
            if (2000 + year < today.Year || (2000 + year == today.Year && month < today.Month))
                return Invalid("Card has Expired..!!", "date");

            request["card"] = number;
            request["exp"] = exp;
            // The raw track is sent as read; only RequestXml masks it.
            request["track"] = track ?? "";
            return null;
        }
        #endregion

        #region Results
        /// <summary>
        /// Every request starts with the user's credentials, plus the processor and merchant number
        /// that belong to its tender, debit or credit.
        /// </summary>
        private Dictionary<string, string> NewRequest(string op, string tender)
        {
            Dictionary<string, string> request = new Dictionary<string, string>();
            request["op"] = op;
            request["tender"] = tender;
            request["user"] = config.UserName;
            request["cashier"] = config.CashierName;
            request["password"] = config.CashierPassword;
            request["processor"] = tender == "debit" ? config.glbDebitCardProcessor : config.glbCreditCardProcessor;
            request["merchant"] = tender == "debit" ? config.glbDebitCardMerchantNum : config.glbCreditCardMerchantNum;
            return request;
        }

        private ProcessResult NewResult(Dictionary<string, string> request, Dictionary<string, string> answer)
        {
            ProcessResult result = new ProcessResult();
            result.DLLType = DLLType;
            result.User = config.UserName;
            // Result is upper-cased, so checks such as Charge's CAPTURED test do not depend on the
            // server's casing. Missing keys give "".
            result.Result = Value(answer, "result").ToUpper();
            result.TroutD = Value(answer, "troutd");
            result.TicketNumber = Value(answer, "ticket");
            result.RefNumber = Value(answer, "ref");
            result.AcctNum = Value(answer, "card");
            result.AuthAmount = Value(answer, "amount");
            result.XMLRequest = RequestXml(request).ToString();
            result.XMLResponse = Response(answer).ToString();
            return result;
        }

        /// <summary>
        /// Returns an empty string here. A subclass can override it to tag each ProcessResult with
        /// the processor that produced it.
        /// </summary>
        protected virtual string DLLType
        {
            get { return ""; }
        }

        /// <summary>
        /// Builds the result for input rejected before sending. ValidatedFor names the field to
        /// correct: "amount", "card", "date", "troutd", or "" for an unreachable server.
        /// </summary>
        protected ProcessResult Invalid(string message, string field)
        {
            return new ProcessResult { Isvalidation = true, Result = message, ValidatedFor = field, DLLType = DLLType, User = config.UserName };
        }

        private ProcessResult Unreachable(Dictionary<string, string> request)
        {
            // Shows the port that Send used, which is the SSL port when SSL is on.
            ProcessResult result = Invalid("PC Charge server could not be reached at " + config.IPAddress + ":"
                + (config.EnableSSL ? config.SSLPort : config.Port) + "..!!", "");
            result.XMLRequest = RequestXml(request).ToString();
            return result;
        }

        /// <summary>The request as XML with the card number, track, CVV, PIN and password left out.</summary>
        private static XElement RequestXml(Dictionary<string, string> request)
        {
            XElement xml = new XElement("REQUEST");
            foreach (KeyValuePair<string, string> pair in request)
            {
                string value = pair.Value;
                // Mask keeps the last four digits. Track, CVV, PIN and password become "****" when
                // present and stay "" when empty, so the log still shows whether they were sent.
                if (pair.Key == "card")
                    value = Mask(value);
                else if (pair.Key == "track" || pair.Key == "cvv" || pair.Key == "pin" || pair.Key == "password")
                    value = value == "" ? "" : "****";
                // Keys become upper-case element names, e.g. <AMOUNT>10.00</AMOUNT>.
                xml.Add(new XElement(pair.Key.ToUpper(), value));
            }
            return xml;
        }

        /// <summary>The answer as the Trans Inquiry screen reads it: an XML_REQUEST summary row.</summary>
        private XElement Response(Dictionary<string, string> answer)
        {
            return new XElement("RESPONSE",
                new XElement("XML_REQUEST",
                    new XElement("USER_ID", config.UserName),
                    new XElement("TROUTD", Value(answer, "troutd")),
                    new XElement("RESULT", Value(answer, "result").ToUpper()),
                    new XElement("AUTH_CODE", Value(answer, "auth")),
                    new XElement("REFERENCE", Value(answer, "ref")),
                    new XElement("INTRN_SEQ_NUM", Value(answer, "ticket")),
                    new XElement("AMOUNT", Value(answer, "amount")),
                    new XElement("CARD", Value(answer, "card")),
                    new XElement("MESSAGE", Value(answer, "message"))));
        }

        /// <summary>One transaction of an inquiry as a TRANS_RECORD row of the Trans Inquiry screen.</summary>
        private static XElement TransRecord(Dictionary<string, string> record)
        {
            return new XElement("TRANS_RECORD",
                new XElement("TroutD", Value(record, "troutd")),
                new XElement("Ticket", Value(record, "ticket")),
                new XElement("Date", Value(record, "date")),
                new XElement("Time", Value(record, "time")),
                new XElement("Processor", Value(record, "processor")),
                new XElement("MERCH_NUM", Value(record, "merchant")),
                new XElement("Issuer", Value(record, "issuer")),
                new XElement("Member", Value(record, "name")),
                new XElement("CardholderID", Value(record, "name")),
                new XElement("ExpDate", Value(record, "exp")),
                new XElement("Action", Action(Value(record, "op"), Value(record, "tender"))),
                new XElement("Manual", Value(record, "manual")),
                new XElement("Amount", Value(record, "amount")),
                new XElement("Ref", Value(record, "ref")),
                new XElement("Result", Value(record, "result")),
                new XElement("Auth", Value(record, "auth")),
                new XElement("Card", Value(record, "card")),
                new XElement("BatchNumber", Value(record, "batch")),
                new XElement("FSA_Flag", Value(record, "fsa")),
                new XElement("Status", Value(record, "status")));
        }

        /// <summary>"1" for a credit sale (the screen prints it as "Credit Card"), words for the rest.</summary>
        private static string Action(string op, string tender)
        {
            // For example, op "return" with tender "debit" gives "Debit Return", and op "sale"
            // with tender "credit" gives "1".
            if (tender == "credit")
                return op == "sale" ? "1" : "Credit Return";
            return op == "sale" ? "Debit Card" : "Debit Return";
        }

        private static string Mask(string number)
        {
            number = number ?? "";
            // For example, "4111111111111111" becomes "XXXXXXXXXXXX1111". Four characters or fewer
            // are returned unmasked.
            return number.Length > 4 ? new string('X', number.Length - 4) + number.Substring(number.Length - 4) : number;
        }

        private static string Money(string text)
        {
            decimal value;
            // For example, "$5" becomes "5.00", and null or unreadable text becomes "0.00".
            return decimal.TryParse((text ?? "").Replace("$", "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out value)
                ? value.ToString("0.00", CultureInfo.InvariantCulture) : "0.00";
        }

        private static bool Luhn(string number)
        {
            int sum = 0;
            // Walks from the last digit and doubles every second digit from the right, taking 9
            // off any result over 9. For 4111111111111111, the eight undoubled 1s give 8, the
            // seven doubled 1s give 14 and the doubled 4 gives 8. The total is 30, a multiple of
            // 10, so the number passes.
            for (int i = 0; i < number.Length; i++)
            {
                int digit = number[number.Length - 1 - i] - '0';
                if (i % 2 == 1)
                {
                    digit *= 2;
                    if (digit > 9) digit -= 9;
                }
                sum += digit;
            }
            return sum % 10 == 0;
        }

        private static string Value(Dictionary<string, string> pairs, string key)
        {
            string value;
            // A missing key reads as "", so callers never get null.
            return pairs.TryGetValue(key, out value) ? value : "";
        }
        #endregion

        #region Connection
        /// <summary>
        /// Sends one request and reads the answer line (and, for an inquiry, its record lines).
        /// Null when the server can't be reached; an exception when it was reached but gave no
        /// answer in time (the request may have gone through: check it with Trans Inquiry).
        /// </summary>
        private Dictionary<string, string> Send(Dictionary<string, string> request, int timeoutSeconds, out List<Dictionary<string, string>> records)
        {
            // Set before anything else, so the out list is never null, even when Send returns
            // null.
            records = new List<Dictionary<string, string>>();
            TcpClient client = new TcpClient();
            try
            {
                int port = config.EnableSSL ? config.SSLPort : config.Port;
                try
                {
                    // The connect wait is capped at 15 seconds, whatever the request's timeout. A
                    // timeout or a connect error returns null, which the callers turn into an
                    // Unreachable result.
                    IAsyncResult connecting = client.BeginConnect(config.IPAddress, port, null, null);
                    if (!connecting.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(Math.Min(timeoutSeconds, 15))))
                        return null;
                    client.EndConnect(connecting);
                }
                catch (Exception ex)
                {
                    Errorlog.WriteError("PcChargeProcessor", "Send", ex.Message, ex);
                    return null;
                }
                // Converts seconds to milliseconds: the default 60 becomes 60000 for each read and
                // each write.
                client.ReceiveTimeout = timeoutSeconds * 1000;
                client.SendTimeout = timeoutSeconds * 1000;

                Stream stream = client.GetStream();
                if (config.EnableSSL)
                {
                    // CheckServerCertificate judges the server's certificate, and the IP address
                    // is passed as the host name.
                    SslStream ssl = new SslStream(stream, false, CheckServerCertificate);
                    ssl.AuthenticateAsClient(config.IPAddress);
                    stream = ssl;
                }
                // Writes UTF-8 without a byte-order mark and ends the line with a bare "\n", so
                // the first bytes the server reads are the request itself.
                StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\n" };
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                writer.WriteLine(Encode(request));
                writer.Flush();

                // One answer line is expected. A closed connection throws here, so it reaches the
                // catch below the same way a read timeout does.
                string line = reader.ReadLine();
                if (line == null)
                    throw new IOException("The PC Charge server closed the connection without an answer.");
                Dictionary<string, string> answer = Decode(line);
                int count;
                // Record lines are read only for an inquiry, and reading stops early if the stream
                // ends.
                if (int.TryParse(Value(answer, "count"), out count) && request["op"] == "inquiry")
                {
                    for (int i = 0; i < count && (line = reader.ReadLine()) != null; i++)
                        records.Add(Decode(line));
                }
                return answer;
            }
            catch (IOException ex)
            {
                throw new IOException("No answer from the PC Charge server within " + timeoutSeconds + " seconds. "
                    + "Please check the transaction with Trans Inquiry before trying again.", ex);
            }
            finally
            {
                // Runs on every path, the null returns included, so the socket is always closed.
                client.Close();
            }
        }

        /// <summary>With SSL the server's certificate must carry the issuer and serial number of the settings.</summary>
        private bool CheckServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            if (certificate == null)
                return false;
            // The serial number must match exactly, ignoring case. The issuer text only has to
            // appear somewhere in the certificate's issuer.
            if (config.SerialNumber != "" && !string.Equals(certificate.GetSerialNumberString(), config.SerialNumber, StringComparison.OrdinalIgnoreCase))
                return false;
            if (config.Issuer != "" && certificate.Issuer.IndexOf(config.Issuer, StringComparison.OrdinalIgnoreCase) < 0)
                return false;
            // Without a configured serial number, the normal chain and name checks must pass. With
            // one, a certificate that matched the serial and issuer is accepted despite those
            // errors.
            return errors == SslPolicyErrors.None || config.SerialNumber != "";
        }

        private static string Encode(Dictionary<string, string> pairs)
        {
            // Values are escaped so that '&' and '=' inside them cannot split pairs: "A&B" is sent
            // as "A%26B". Keys go out unescaped.
            return string.Join("&", pairs.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value ?? "")));
        }

        private static Dictionary<string, string> Decode(string line)
        {
            Dictionary<string, string> pairs = new Dictionary<string, string>();
            // Keys are lower-cased. Parts without '=' or with an empty key are dropped, and a
            // repeated key keeps its last value.
            foreach (string part in line.Trim().Split('&'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0)
                    pairs[part.Substring(0, eq).ToLower()] = Uri.UnescapeDataString(part.Substring(eq + 1));
            }
            return pairs;
        }
        #endregion
    }
}
