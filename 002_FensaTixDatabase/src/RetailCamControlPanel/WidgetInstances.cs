/*
 * Holds one company's instance of a widget template, with its name, type code, and configuration
 * and parameters kept as text.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public class WidgetInstances
    {
        public long Id { get; set; }
        public long TemplateId { get; set; }
        public string Name { get; set; }
        public string Configuration { get; set; }
        public int WidgetType { get; set; }
        public long CompanyId { get; set; }
        public string Parameters { get; set; }
    }
}
