/*
 * Has every field of OdooDevicetrackerview, in the same order and types, plus CpAccountManager. A
 * change to the shared fields has to be made in both types.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public class OdooDevicetrackerviewMichelle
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
        public string CpAccountManager { get; set; }
    }
}
