/*
 * A company's named SMTP server settings: sender, host, port, credentials and SSL options.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class CompanyEmailOutpostServers
    {
        public Guid Id { get; set; }
        public long CompanyId { get; set; }
        public string ServerName { get; set; }
        public string SenderName { get; set; }
        public string SmtpServer { get; set; }
        public bool SmtpAuthentication { get; set; }
        public string SmtpUsername { get; set; }
        public string SmtpPassword { get; set; }
        /// <summary>
        /// SmtpUseSsl and SmtpSslType are stored separately; nothing here keeps them consistent.
        /// </summary>
        public bool SmtpUseSsl { get; set; }
        public long SmtpPort { get; set; }
        public int SmtpSslType { get; set; }
    }
}
