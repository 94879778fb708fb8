// Stand-in for the outside HTTP SMS gateway that End of Day texts its summary to (RX_Miscellaneous.SMSURL,
// posted by ClsGeneral.sendSMS). It listens on 127.0.0.1 only (port from the first argument, 31480 by
// default) and appends each message it receives, as one line of JSON with the posted form fields, to the
// file named by the second argument (/tmp/sms-standin/received.jsonl by default). Nothing is sent on.
using System.Net;
using System.Text.Json;
using System.Web;

int port = args.Length > 0 ? int.Parse(args[0]) : 31480;
string file = args.Length > 1 ? args[1] : "/tmp/sms-standin/received.jsonl";
Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"SMS gateway stand-in on 127.0.0.1:{port}, keeping messages in {file}");
var gate = new object();
while (true)
{
    HttpListenerContext context = await listener.GetContextAsync();
    string body;
    using (var reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding))
        body = await reader.ReadToEndAsync();
    var fields = new Dictionary<string, string>();
    var form = HttpUtility.ParseQueryString(body);
    foreach (string key in form.AllKeys.Where(k => k != null))
        fields[key] = form[key];
    var query = context.Request.QueryString;
    foreach (string key in query.AllKeys.Where(k => k != null))
        fields[key] = query[key];
    fields["received"] = DateTime.Now.ToString("o");
    fields["path"] = context.Request.Url.AbsolutePath;
    lock (gate)
        File.AppendAllText(file, JsonSerializer.Serialize(fields) + "\n");
    byte[] answer = System.Text.Encoding.UTF8.GetBytes("OK: message accepted for " + (fields.TryGetValue("to", out var to) ? to : ""));
    context.Response.StatusCode = 200;
    context.Response.ContentType = "text/plain";
    context.Response.OutputStream.Write(answer);
    context.Response.Close();
}
