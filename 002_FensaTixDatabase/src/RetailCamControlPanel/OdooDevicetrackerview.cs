/*
 * Mirrors a device tracker view row: company serial, current location, account managers, company
 * name, installer details, type, partner id, and sales order number and date. It has no Id
 * property, so rows can be told apart only by their values.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class OdooDevicetrackerview
    {
        public string Companyserial { get; set; }
        public string Currentlocation { get; set; }
        public string Technicalaccountmanager { get; set; }
        public string Businessaccountmanager { get; set; }
        public string Companyname { get; set; }
        public string Installationarrangedby { get; set; }
        public string Type { get; set; }
        public int? Odoopartnerid { get; set; }
        public string Senttoinstaller { get; set; }
        public string Deliverybusinessaccountmanager { get; set; }
        public string SoNumber { get; set; }
        public DateTime? SoDate { get; set; }
    }
}
