/*
 * Action that belongs to a rule, holding a gateway code and a text payload. It links back through
 * RuleId and Rule.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class RuleEngineActions
    {
        public long Id { get; set; }
        public int Gateway { get; set; }
        public string Payload { get; set; }
        public long RuleId { get; set; }

        public virtual Rules Rule { get; set; }
    }
}
