/*
 * Reports that the named object was not found, using error code 50002.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class NotFoundException : IxviTo
    {
        public NotFoundException(string objectName) : base(string.Format("{0} is not found!", objectName), 50002)
        {

        }

    }
}
