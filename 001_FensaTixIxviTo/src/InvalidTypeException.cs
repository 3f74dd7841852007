/*
 * Reports an invalid value for a named type as "name: value is invalid!", using code 50008.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class InvalidTypeException : IxviTo
    {
        public InvalidTypeException(string typeName, string typeValue) : base(string.Format("{0}: {1} is invalid!", typeName, typeValue), 50008)
        { }
    }
}
