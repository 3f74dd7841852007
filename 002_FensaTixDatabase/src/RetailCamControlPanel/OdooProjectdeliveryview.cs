/*
 * Pairs a customer project id with its account manager, both as strings.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class OdooProjectdeliveryview
    {
        public string CustomerProjectId { get; set; }
        public string CpAccountManager { get; set; }
    }
}
