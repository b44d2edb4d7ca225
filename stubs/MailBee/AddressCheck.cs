// Stand-in for the MailBee address validator (not the real library): checks addresses for real,
// by their syntax, their domain's MX records and an SMTP conversation with the best MX host.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using DnsClient;
using DnsClient.Protocol;
using MailBee.DnsMX;
using MailBee.SmtpMail;

namespace MailBee.AddressCheck
{
    /// <summary>The levels of a check, in the order they run; OK means every level asked for passed.</summary>
    public enum AddressValidationLevel
    {
        Syntax,
        DnsQuery,
        SmtpConnection,
        SendAttempt,
        OK
    }

    public class VerifyingEventArgs : EventArgs
    {
        internal VerifyingEventArgs(DataRow row)
        {
            Row = row;
        }

        public DataRow Row { get; }

        /// <summary>Cleared by a handler to skip the row.</summary>
        public bool VerifyIt { get; set; } = true;
    }

    public class VerifiedEventArgs : EventArgs
    {
        internal VerifiedEventArgs(DataRow row, AddressValidationLevel result, Exception reason)
        {
            Row = row;
            Result = result;
            Reason = reason;
        }

        public DataRow Row { get; }
        public AddressValidationLevel Result { get; }

        /// <summary>The exception of the level that failed, else null.</summary>
        public Exception Reason { get; }
    }

    public class EmailAddressValidator
    {
        private static readonly Regex AddressSyntax = new Regex(@"^[^@\s<>()\[\],;:""]+@([A-Za-z0-9-]+\.)+[A-Za-z0-9-]+$");
        private readonly object _eventLock = new object();
        private volatile bool _abort;

        /// <summary>
        /// No licence key can be checked here, so every key is refused; only the test assembly's
        /// own switch lets the validator be created.
        /// </summary>
        internal static bool AcceptLicenseForTests;

        public EmailAddressValidator(string licenseKey)
        {
            if (!AcceptLicenseForTests)
            {
                throw new MailBeeLicenseException("The license key is invalid or missing.");
            }
        }

        public DnsServerCollection DnsServers { get; } = new DnsServerCollection();
        public string HelloDomain { get; set; }
        public string MailFrom { get; set; }

        /// <summary>Milliseconds an SMTP conversation may wait for the server.</summary>
        public int SmtpTimeout { get; set; } = Global.DefaultTimeout;

        public int MaxThreadCount { get; set; } = 1;
        public AddressValidationLevel ValidationLevel { get; set; } = AddressValidationLevel.SendAttempt;
        public bool IsBusy { get; private set; }
        public event EventHandler<VerifyingEventArgs> Verifying;
        public event EventHandler<VerifiedEventArgs> Verified;

        public void Abort()
        {
            _abort = true;
        }

        public AddressValidationLevel Verify(string email)
        {
            return Verify(email, out _);
        }

        /// <summary>
        /// Checks every row of the table on up to MaxThreadCount threads and returns when all are
        /// done or Abort was called. The events are raised one at a time.
        /// </summary>
        public void Verify(DataTable table, string emailColumn)
        {
            _abort = false;
            IsBusy = true;
            var next = -1;
            var threads = Enumerable.Range(0, Math.Max(1, Math.Min(MaxThreadCount, table.Rows.Count)))
                .Select(_ => new Thread(() =>
                {
                    int index;
                    while (!_abort && (index = Interlocked.Increment(ref next)) < table.Rows.Count)
                    {
                        VerifyRow(table, index, emailColumn);
                    }
                })).ToList();
            threads.ForEach(thread => thread.Start());
            threads.ForEach(thread => thread.Join());
            IsBusy = false;
        }

        private void VerifyRow(DataTable table, int index, string emailColumn)
        {
            VerifyingEventArgs verifying;
            string email;
            lock (_eventLock)
            {
                verifying = new VerifyingEventArgs(table.Rows[index]);
                Verifying?.Invoke(this, verifying);
                email = verifying.Row[emailColumn].ToString();
            }

            if (!verifying.VerifyIt)
            {
                return;
            }

            var result = Verify(email, out var reason);
            lock (_eventLock)
            {
                Verified?.Invoke(this, new VerifiedEventArgs(verifying.Row, result, reason));
            }
        }

        private AddressValidationLevel Verify(string email, out Exception reason)
        {
            reason = null;
            var level = AddressValidationLevel.Syntax;
            try
            {
                if (!AddressSyntax.IsMatch(email))
                {
                    throw new FormatException("The e-mail address syntax is invalid: " + email);
                }

                if (ValidationLevel == level++)
                {
                    return AddressValidationLevel.OK;
                }

                var mailHost = FindMailHost(email.Substring(email.IndexOf('@') + 1));
                if (ValidationLevel == level++)
                {
                    return AddressValidationLevel.OK;
                }

                using (var smtp = new SmtpConversation(mailHost, SmtpTimeout))
                {
                    smtp.Expect("");
                    if (smtp.Send("EHLO " + HelloDomain) >= 400)
                    {
                        smtp.Expect("HELO " + HelloDomain);
                    }

                    if (ValidationLevel == level++)
                    {
                        smtp.Send("QUIT");
                        return AddressValidationLevel.OK;
                    }

                    smtp.Expect("MAIL FROM:<" + MailFrom + ">");
                    smtp.Expect("RCPT TO:<" + email + ">");
                    smtp.Send("QUIT");
                }

                return AddressValidationLevel.OK;
            }
            catch (Exception ex)
            {
                reason = ex;
                return level;
            }
        }

        /// <summary>The MX host of the lowest preference, asked of the DnsServers.</summary>
        private string FindMailHost(string domain)
        {
            var endpoints = DnsServers.Select(server => new IPEndPoint(server.Address, 53)).ToArray();
            var options = new LookupClientOptions(endpoints)
            {
                UseCache = false,
                Timeout = TimeSpan.FromMilliseconds(DnsServers.Select(server => server.UdpTimeout).DefaultIfEmpty(5000).Max())
            };
            var exchange = new LookupClient(options).Query(domain, QueryType.MX).Answers.MxRecords()
                .OrderBy(record => record.Preference).FirstOrDefault();
            if (exchange == null)
            {
                throw new InvalidOperationException("No MX record was found for the domain " + domain);
            }

            return exchange.Exchange.Value.TrimEnd('.');
        }

        /// <summary>One SMTP connection to port 25, read and written a line at a time.</summary>
        private sealed class SmtpConversation : IDisposable
        {
            private readonly TcpClient _client = new TcpClient();
            private readonly StreamReader _reader;
            private readonly StreamWriter _writer;

            public SmtpConversation(string host, int timeout)
            {
                if (!_client.ConnectAsync(host, 25).Wait(timeout))
                {
                    throw new TimeoutException("The connection to " + host + ":25 timed out");
                }

                _client.ReceiveTimeout = timeout;
                _client.SendTimeout = timeout;
                _reader = new StreamReader(_client.GetStream());
                _writer = new StreamWriter(_client.GetStream()) { NewLine = "\r\n", AutoFlush = true };
            }

            /// <summary>Sends the command (none for the greeting) and returns the reply code.</summary>
            public int Send(string command)
            {
                return Send(command, out _);
            }

            /// <summary>Sends the command and throws on a negative (4xx or 5xx) reply.</summary>
            public void Expect(string command)
            {
                var code = Send(command, out var reply);
                if (code >= 400)
                {
                    throw new MailBeeSmtpNegativeResponseException(code, reply);
                }
            }

            private int Send(string command, out string reply)
            {
                if (command.Length > 0)
                {
                    _writer.WriteLine(command);
                }

                string line;
                do
                {
                    line = _reader.ReadLine() ?? throw new IOException("The SMTP server closed the connection");
                } while (line.Length > 3 && line[3] == '-');

                reply = line;
                return int.Parse(line.Substring(0, 3));
            }

            public void Dispose()
            {
                _client.Close();
            }
        }
    }
}
