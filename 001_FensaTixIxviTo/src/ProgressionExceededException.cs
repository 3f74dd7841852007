/*
 * Rejects a progression larger than the expected quantity, using error code 50006.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class ProgressionExceededException : IxviTo
    {
        public ProgressionExceededException() : base("Progression cannot be larger than Expected Quantity.", 50006)
        { }
    }
}
