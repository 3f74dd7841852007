/*
 * Accuracy audit stages, each with a numeric value, a name and a list of actions that carry their
 * own value and name.
 */
using System.Collections.Generic;

namespace FensaTix.Utility.ViewModel
{
    public class AccuracyAuditStageViewModel 
    {
        public int StageValue { get; set; }
        public string StageName { get; set; }
        public List<AccuracyStageAction> AccuracyStageActionList { get; set; }
    }

    public class AccuracyStageAction
    {
        public int AccuracyStageActionValue { get; set; }
        public string AccuracyStageActionName { get; set; }
    }
}
