/*
 * One action under a rule trigger condition, made of a gateway code and free-text detail.
 */
#nullable disable

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class RuleActions
    {
        public long Id { get; set; }
        public long RuleTriggerConditionId { get; set; }
        public int Gateway { get; set; }
        public string Detail { get; set; }
        public long RuleId { get; set; }

        /// <summary>
        /// Object form of RuleTriggerConditionId. It is virtual, so a derived class can override
        /// it.
        /// </summary>
        public virtual RuleTriggerConditions RuleTriggerCondition { get; set; }
    }
}
