/*
 * Records that a user name visited a page at a given time.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class UserCpis
    {
        public long Id { get; set; }
        public DateTime DateTime { get; set; }
        public string UserName { get; set; }
        public string PageName { get; set; }
    }
}
