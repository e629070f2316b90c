// Stand-in for the SMS provider's HTTP API (the bulk SMS gateway ClsSmsHub posts to), on this machine.
// Usage: SmsGateway <port> <outbox-folder> [credit]
// Every request whose path names a balance is answered with the credit less the messages sent so far
// (a bare number); any other request is a send: each number in its "mobiles" or "mobile" field gets
// one message, appended to <outbox-folder>/outbox.txt as a tab-separated line
// (id, time, number, sender, message), and the reply is the message id.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 2) { Console.Error.WriteLine("usage: SmsGateway <port> <outbox-folder> [credit]"); return 2; }
        int port = int.Parse(args[0]);
        Directory.CreateDirectory(args[1]);
        string outbox = Path.Combine(args[1], "outbox.txt");
        long credit = args.Length > 2 ? long.Parse(args[2]) : 1000, sent = 0;
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("SMS gateway stand-in listening on 127.0.0.1:" + port + ", outbox " + outbox);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string reply;
            try
            {
                NameValueCollection fields = HttpUtility.ParseQueryString(context.Request.Url.Query);
                using (StreamReader body = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    fields.Add(HttpUtility.ParseQueryString(body.ReadToEnd()));
                if (context.Request.Url.AbsolutePath.ToLowerInvariant().Contains("balance"))
                    reply = (credit - sent).ToString();
                else
                {
                    string numbers = fields["mobiles"] ?? fields["mobile"] ?? "";
                    string id = Guid.NewGuid().ToString("N").Substring(0, 24);
                    StringBuilder lines = new StringBuilder();
                    foreach (string number in numbers.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                    {
                        sent++;
                        lines.Append(id + "\t" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + number + "\t" + fields["sender"] + "\t"
                            + (fields["message"] ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ') + "\n");
                    }
                    File.AppendAllText(outbox, lines.ToString());
                    reply = lines.Length > 0 ? id : "no mobile number";
                    if (lines.Length == 0) context.Response.StatusCode = 400;
                }
            }
            catch (Exception ex) { reply = ex.Message; context.Response.StatusCode = 500; }
            byte[] data = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "text/plain";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }
}
