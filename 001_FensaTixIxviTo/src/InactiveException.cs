/*
 * Reports an inactive value and appends messageAfter after the fixed text, using code 50026.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class InactiveException : IxviTo
    {
        public InactiveException(string value, string messageAfter) : base(string.Format("{0} is inactive! {1}", value, messageAfter), 50026)
        {
        }
    }
}
