/*
 * Appends the failing method's name to the given message, using error code 50015.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class MethodException : IxviTo
    {
        public MethodException(string exceptionMessage, string methodName) : base(string.Format("{0}. Method name: {1}", exceptionMessage, methodName), 50015)
        {
        }
    }
}
