/*
 * Remote access credential row tied to a company code, with creation and expiry DateTimes.
 */
using System;

#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public class FfremoteAccesses
    {
        public long Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateExpired { get; set; }
        public string CompanyCode { get; set; }
    }
}
