/*
 * Signals an invalid AToken with the fixed error code 50029.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class InvalidATokenException : IxviTo
    {
        public InvalidATokenException() : base(string.Format("Invalid AToken"), 50029)
        {

        }
    }
}
