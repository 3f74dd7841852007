/*
 * Three views of one rule. RuleVM is the rule as read back, with its id, status and metadata.
 * CreateRuleVM has the fields a new rule takes. UpdateRuleVM has only the name, parameters and
 * active flag.
 */
using FensaTix.FFCEnum;

namespace FensaTix.DomainObject.ViewModel
{
    public class RuleVM
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long CompanyId { get; set; }
        public string CreatedByUserEmail { get; set; }
        public RuleType RuleType { get; set; }
        /// <summary>
        /// Typed as object, so the parameters can take any shape per RuleType. Nothing here checks
        /// that they match the type.
        /// </summary>
        public object Params { get; set; }
        public bool IsActive { get; set; }
        public string MetaData { get; set; }
        public string Status { get; set; }
        public string Application { get; set; }
    }

    public class CreateRuleVM
    {
        public string Name { get; set; }
        public long CompanyId { get; set; }
        public string CreatedByUserEmail { get; set; }
        public RuleType RuleType { get; set; }
        public object Params { get; set; }
        public bool IsActive { get; set; }
        public string Application { get; set; }
    }

    public class UpdateRuleVM
    {
        public string Name { get; set; }
        public object Params { get; set; }
        /// <summary>
        /// Nullable, so an update can carry no value for it, which is distinct from false. Name and
        /// Params, being references, can likewise be null.
        /// </summary>
        public bool? IsActive { get; set; }
    }
}
