/*
 * Mirrors an RMA view row: serials, current location, loan case and recipient, dispatch and RMA
 * dates, shipment, destination, variant, name template and warehouse. DeviceSerial is an int?
 * while CompanySerial is a string.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class OdooRmaview
    {
        public string CompanySerial { get; set; }
        public int? DeviceSerial { get; set; }
        public string CurrentLocation { get; set; }
        public string LoanCaseNo { get; set; }
        public string LoanTo { get; set; }
        public DateTime? DispatchDate { get; set; }
        public string IncomingShipmentNo { get; set; }
        public string SentTo { get; set; }
        public string Variant { get; set; }
        public string NameTemplate { get; set; }
        public DateTime? RmaDate { get; set; }
        public string Warehouse { get; set; }
    }
}
