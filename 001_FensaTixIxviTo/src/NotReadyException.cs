/*
 * Reports that a value is not ready and appends messageAfter after a space, using code 50028.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class NotReadyException : IxviTo
    {
        public NotReadyException(string value, string messageAfter) : base(string.Format("{0} not ready {1}", value, messageAfter), 50028)
        {
        }
    }
}
