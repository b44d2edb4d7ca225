// Stand-in hosts for the program's outside world (not the real services), run inside the
// stand-in network namespace by ../start:
// - a mail server on 127.0.0.1:25 (and on 127.0.0.2:25, the startup port-25 test, unless
//   --block25) that answers RCPT TO from mailboxes.txt;
// - HTTPS on 127.0.0.1:443 for the startup check server (GET /Auth/AuthUser: an update is
//   required when currentVersion is below --latest; the online engine is offered unless
//   --online-off) and for the online lookup (GET /tools/emailTestResult: a real MX lookup and
//   SMTP conversation up to RCPT TO).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;
using DnsClient;

namespace MailHost
{
    internal static class Program
    {
        private static Dictionary<string, bool> _mailboxes;

        private static void Main(string[] args)
        {
            var options = args.ToList();
            string Option(string name) => options[options.IndexOf(name) + 1];
            _mailboxes = File.ReadAllLines(Option("--mailboxes"))
                .Where(line => line.Length > 0 && !line.StartsWith("#"))
                .Select(line => line.Split(' '))
                .ToDictionary(fields => fields[0].ToLowerInvariant(), fields => fields.Length > 1);
            var latest = options.Contains("--latest") ? double.Parse(Option("--latest"), CultureInfo.InvariantCulture) : 0;
            var onlineEngine = !options.Contains("--online-off");
            var certificate = new X509Certificate2(Option("--cert"), "stand-in");

            Listen(IPAddress.Loopback, 25, SmtpSession);
            if (!options.Contains("--block25"))
            {
                Listen(IPAddress.Parse("127.0.0.2"), 25, SmtpSession);
            }

            Listen(IPAddress.Loopback, 443, client => HttpsSession(client, certificate, latest, onlineEngine));
            Console.WriteLine("stand-in hosts ready");
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Listen(IPAddress address, int port, Action<TcpClient> session)
        {
            var listener = new TcpListener(address, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() =>
                    {
                        try
                        {
                            using (client)
                            {
                                session(client);
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.Error.WriteLine(ex.Message);
                        }
                    }) { IsBackground = true }.Start();
                }
            }).Start();
        }

        private static void SmtpSession(TcpClient client)
        {
            var reader = new StreamReader(client.GetStream());
            var writer = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true };
            writer.WriteLine("220 mail stand-in ESMTP ready");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                switch (line.Split(' ', ':')[0].ToUpperInvariant())
                {
                    case "EHLO":
                    case "HELO":
                        writer.WriteLine("250 Hello " + line.Substring(4).Trim());
                        break;
                    case "MAIL":
                    case "RSET":
                    case "NOOP":
                        writer.WriteLine("250 2.0.0 OK");
                        break;
                    // RCPT is answered even with no MAIL before it, where RFC 5321 has a server
                    // reply 503 to that order.
                    case "RCPT":
                        var address = line.Substring(line.IndexOf('<') + 1).TrimEnd('>').ToLowerInvariant();
                        writer.WriteLine(!_mailboxes.TryGetValue(address, out var later)
                            ? "550 5.1.1 No such mailbox: " + address
                            : later ? "450 4.2.1 Mailbox busy, try again later" : "250 2.1.5 Recipient OK");
                        break;
                    case "QUIT":
                        writer.WriteLine("221 2.0.0 Bye");
                        return;
                    default:
                        writer.WriteLine("502 5.5.2 Command not implemented");
                        break;
                }
            }
        }

        private static void HttpsSession(TcpClient client, X509Certificate certificate, double latest, bool onlineEngine)
        {
            using (var ssl = new SslStream(client.GetStream()))
            {
                ssl.AuthenticateAsServer(certificate);
                var reader = new StreamReader(ssl);
                var requestLine = reader.ReadLine() ?? "";
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }

                var target = new Uri(new Uri("https://stand-in"), requestLine.Split(' ')[1]);
                var query = HttpUtility.ParseQueryString(target.Query);
                var status = "200 OK";
                string body;
                if (target.AbsolutePath == "/Auth/AuthUser")
                {
                    var updateRequired = double.Parse(query["currentVersion"], CultureInfo.InvariantCulture) < latest;
                    body = "{\"Rupdate\":\"" + (updateRequired ? "TRUE" : "FALSE") + "\",\"EmVOnline\":\"" +
                           (onlineEngine ? "OK" : "OFF") + "\"}";
                }
                else if (target.AbsolutePath == "/tools/emailTestResult")
                {
                    body = "<html><body><p>" + HttpUtility.HtmlEncode(TestAddress(query["emailOrDomain"])) + "</p></body></html>";
                }
                else
                {
                    status = "404 Not Found";
                    body = "Not Found";
                }

                var bytes = Encoding.UTF8.GetBytes(body);
                var head = "HTTP/1.1 " + status + "\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n";
                ssl.Write(Encoding.ASCII.GetBytes(head), 0, head.Length);
                ssl.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// The online lookup: the domain's best MX host, then an SMTP conversation up to RCPT TO.
        /// "Success" when the mailbox is accepted, "RCPT TO failed" when it is refused, "Connect
        /// failed" when no mail host answers; a transient reply is given as it is.
        /// </summary>
        private static string TestAddress(string address)
        {
            var domain = address.Substring(address.IndexOf('@') + 1);
            var dnsServers = NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(networkInterface => networkInterface.GetIPProperties().DnsAddresses)
                .Select(server => new IPEndPoint(server, 53)).Distinct().ToArray();
            var mx = new LookupClient(dnsServers).Query(domain, QueryType.MX).Answers.MxRecords()
                .OrderBy(record => record.Preference).FirstOrDefault();
            TcpClient client;
            try
            {
                client = new TcpClient(mx?.Exchange.Value.TrimEnd('.') ?? throw new SocketException(), 25);
            }
            catch (SocketException)
            {
                return "Connect failed: no mail host of " + domain + " answered";
            }

            using (client)
            {
                var reader = new StreamReader(client.GetStream());
                var writer = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true };
                string Reply(string command)
                {
                    if (command != null)
                    {
                        writer.WriteLine(command);
                    }

                    string line;
                    while ((line = reader.ReadLine()) != null && line.Length > 3 && line[3] == '-')
                    {
                    }

                    return line ?? "421 connection closed";
                }

                Reply(null);
                Reply("HELO online-lookup.stand-in");
                Reply("MAIL FROM:<>");
                var reply = Reply("RCPT TO:<" + address + ">");
                Reply("QUIT");
                return reply.StartsWith("2") ? "Success: " + reply
                    : reply.StartsWith("5") ? "RCPT TO failed: " + reply
                    : reply;
            }
        }
    }
}
