/*
 * Reports that a value does not apply to a named target, as in "X is not applicable to Y.", using
 * code 50022.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class NotApplicableException : IxviTo
    {
        public NotApplicableException(string targetValue, string targetName) : base(string.Format("{0} is not applicable to {1}. ", targetValue, targetName), 50022)
        {
        }
    }
}
