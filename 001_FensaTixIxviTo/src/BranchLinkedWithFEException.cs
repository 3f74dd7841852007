/*
 * Signals that a billing account cannot be deactivated while it is still linked to branches, using
 * error code 50024.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class BranchLinkedWithFEException : IxviTo
    {
        public BranchLinkedWithFEException(string FinancialEntity, string BranchNameList) : base(string.Format("Unable to Deactivate Billing Account, billing account {0} currently linked with {1}. ", FinancialEntity, BranchNameList), 50024)
        {

        }
    }
}
