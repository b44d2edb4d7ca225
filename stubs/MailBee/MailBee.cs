// Stand-in for the MailBee address validator (not the real library): the shared types MainFrm uses.
using System;

namespace MailBee
{
    public static class Global
    {
        /// <summary>Milliseconds an SMTP conversation may wait for the server.</summary>
        public static int DefaultTimeout { get; set; } = 30000;
    }

    /// <summary>Thrown by EmailAddressValidator for a licence key it cannot accept.</summary>
    public class MailBeeLicenseException : Exception
    {
        public MailBeeLicenseException(string message) : base(message)
        {
        }
    }
}

namespace MailBee.SmtpMail
{
    public interface IMailBeeNegativeSmtpResponseException
    {
        bool IsTransientError { get; }
    }

    /// <summary>A 4xx or 5xx reply of an SMTP server; 4xx replies are transient.</summary>
    public class MailBeeSmtpNegativeResponseException : Exception, IMailBeeNegativeSmtpResponseException
    {
        public MailBeeSmtpNegativeResponseException(int replyCode, string reply) : base(reply)
        {
            ReplyCode = replyCode;
        }

        public int ReplyCode { get; }
        public bool IsTransientError => ReplyCode >= 400 && ReplyCode < 500;
    }
}
