// Stand-in for the PC-Charge payment server (a billing service) that DrateFen.CardProcess talks to.
// It listens on 127.0.0.1 only (port from the command line, 31419 by default) and speaks the
// project's own line protocol (see src/CardProcess/PcChargeProcessor.cs): one request line of
// key=value pairs joined by '&' (values escaped as by Uri.EscapeDataString), one answer line back,
// then the connection closes.
//
// Every sale and return is answered "DECLINED". Nothing here can be set to approve: only the
// request "op=approve-next", which the tests send for themselves, makes the next one "CAPTURED".
// Transactions it answered are kept (in memory, for as long as it runs), so inquiry, void and
// settle work on them.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

int port = args.Length > 0 ? int.Parse(args[0]) : 31419;
var server = new PaymentServer();
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"PC-Charge stand-in listening on 127.0.0.1:{port}");
while (true)
{
    TcpClient client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => server.Serve(client));
}

class PaymentServer
{
    readonly object gate = new();
    readonly List<Dictionary<string, string>> transactions = new();
    long nextTroutD = (long)(DateTime.UtcNow - new DateTime(2024, 1, 1)).TotalSeconds;
    int nextBatch = 1;
    int approvals;

    public void Serve(TcpClient client)
    {
        using (client)
        {
            try
            {
                client.ReceiveTimeout = 30000;
                var stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.UTF8);
                var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\n" };
                string line = reader.ReadLine();
                if (line == null)
                    return;
                var request = Decode(line);
                foreach (var answer in Answer(request))
                    writer.WriteLine(Encode(answer));
                writer.Flush();
                Console.WriteLine($"{DateTime.Now:HH:mm:ss} {Get(request, "op")} {Get(request, "tender")} troutd={Get(request, "troutd")}");
            }
            catch (Exception ex)
            {
                Console.WriteLine("connection failed: " + ex.Message);
            }
        }
    }

    List<Dictionary<string, string>> Answer(Dictionary<string, string> request)
    {
        lock (gate)
        {
            switch (Get(request, "op"))
            {
                case "approve-next":
                    approvals++;
                    return One(("result", "OK"), ("pending", approvals.ToString()));
                case "sale":
                case "return":
                    return new List<Dictionary<string, string>> { Charge(request) };
                case "void":
                    return new List<Dictionary<string, string>> { Void(request) };
                case "inquiry":
                    return Inquiry(request);
                case "settle":
                    return Settle();
                default:
                    return One(("result", "ERROR"), ("message", "Unknown operation"));
            }
        }
    }

    Dictionary<string, string> Charge(Dictionary<string, string> request)
    {
        string card = Get(request, "card");
        // Only a non-empty card number and a positive amount are checked. The card's digits and
        // its expiry date are never looked at, so an expired card fares no differently from any
        // other.
        if (!decimal.TryParse(Get(request, "amount"), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal amount) || amount <= 0 || card == "")
            return new Dictionary<string, string> { ["result"] = "ERROR", ["message"] = "Card number and amount are required" };

        bool approved = approvals > 0;
        if (approved)
            approvals--;
        long troutD = nextTroutD++;
        DateTime now = DateTime.Now;
        // The auth code is the last six digits of the transaction number, so 123456789 gives
        // 456789. A real payment server gets the code from the card processor instead.
        var record = new Dictionary<string, string>
        {
            ["troutd"] = troutD.ToString(),
            ["ticket"] = troutD.ToString(),
            ["ref"] = "R" + troutD,
            ["auth"] = approved ? (troutD % 1000000).ToString("D6") : "",
            ["date"] = now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture),
            ["time"] = now.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
            ["op"] = Get(request, "op"),
            ["tender"] = Get(request, "tender"),
            ["card"] = Mask(card),
            ["exp"] = Get(request, "exp"),
            ["name"] = Get(request, "name"),
            ["amount"] = amount.ToString("0.00", CultureInfo.InvariantCulture),
            ["result"] = approved ? "CAPTURED" : "DECLINED",
            ["status"] = "",
            ["batch"] = "",
            ["processor"] = Get(request, "processor"),
            ["merchant"] = Get(request, "merchant"),
            ["manual"] = Get(request, "manual"),
            ["fsa"] = Get(request, "fsa"),
            ["user"] = Get(request, "user"),
        };
        transactions.Add(record);
        return Reply(record, approved ? "CAPTURED" : "DECLINED", approved ? "Approved" : "Declined");
    }

    Dictionary<string, string> Void(Dictionary<string, string> request)
    {
        var record = transactions.FirstOrDefault(t => t["troutd"] == Get(request, "troutd") && t["tender"] == Get(request, "tender"));
        if (record == null)
            return new Dictionary<string, string> { ["result"] = "NOT FOUND", ["troutd"] = Get(request, "troutd"), ["message"] = "No such transaction" };
        if (record["status"] == "VOIDED")
            return Reply(record, "DECLINED", "Transaction is already voided");
        if (record["result"] != "CAPTURED")
            return Reply(record, "DECLINED", "Only an approved transaction can be voided");
        if (record["batch"] != "")
            return Reply(record, "DECLINED", "Transaction is already settled");
        record["status"] = "VOIDED";
        return Reply(record, "VOIDED", "Voided");
    }

    List<Dictionary<string, string>> Inquiry(Dictionary<string, string> request)
    {
        string troutD = Get(request, "troutd"), card = Get(request, "card"), tender = Get(request, "tender");
        string last4 = card.Length > 4 ? card[^4..] : card;
        var found = transactions.Where(t => t["tender"] == tender
            && (troutD == "" || t["troutd"] == troutD)
            && (last4 == "" || t["card"].EndsWith(last4))).ToList();
        var answer = One(("result", "OK"), ("count", found.Count.ToString()));
        answer.AddRange(found.Select(t => new Dictionary<string, string>(t)));
        return answer;
    }

    List<Dictionary<string, string>> Settle()
    {
        var open = transactions.Where(t => t["result"] == "CAPTURED" && t["status"] == "" && t["batch"] == "").ToList();
        string batch = (nextBatch++).ToString();
        decimal total = 0;
        foreach (var t in open)
        {
            t["batch"] = batch;
            decimal amount = decimal.Parse(t["amount"], CultureInfo.InvariantCulture);
            total += t["op"] == "return" ? -amount : amount;
        }
        return One(("result", "OK"), ("batch", batch), ("settled", open.Count.ToString()),
            ("amount", total.ToString("0.00", CultureInfo.InvariantCulture)));
    }

    static Dictionary<string, string> Reply(Dictionary<string, string> record, string result, string message) => new()
    {
        ["result"] = result,
        ["troutd"] = record["troutd"],
        ["ticket"] = record["ticket"],
        ["ref"] = record["ref"],
        ["auth"] = record["auth"],
        ["card"] = record["card"],
        ["amount"] = result == "DECLINED" ? "0.00" : record["amount"],
        ["message"] = message,
    };

    static List<Dictionary<string, string>> One(params (string key, string value)[] pairs) =>
        new() { pairs.ToDictionary(p => p.key, p => p.value) };

    static string Mask(string card) => card.Length > 4 ? new string('X', card.Length - 4) + card[^4..] : card;

    static string Get(Dictionary<string, string> pairs, string key) => pairs.TryGetValue(key, out string v) ? v : "";

    static string Encode(Dictionary<string, string> pairs) =>
        string.Join("&", pairs.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value ?? "")));

    static Dictionary<string, string> Decode(string line)
    {
        var pairs = new Dictionary<string, string>();
        foreach (string part in line.Trim().Split('&'))
        {
            int eq = part.IndexOf('=');
            if (eq > 0)
                pairs[part[..eq].ToLowerInvariant()] = Uri.UnescapeDataString(part[(eq + 1)..]);
        }
        return pairs;
    }
}
