/*
 * Reports a component variant that is missing or does not exist. Both constructors share error
 * code 50005, so only the message tells them apart.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class InvalidComponentVariantException : IxviTo
    {
        public InvalidComponentVariantException() : base("Component Variant must be selected!", 50005)
        { }

        public InvalidComponentVariantException(string variant) : base(string.Format("Component variant: {0} does not exist in Odoo.", variant), 50005)
        { }
    }
}
