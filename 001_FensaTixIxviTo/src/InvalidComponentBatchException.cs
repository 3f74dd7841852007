/*
 * Covers two batch ID failures under separate codes. A badly formed ID uses 50012, and a batch ID
 * that already exists uses 50013.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class InvalidComponentBatchException : IxviTo
    {
        public InvalidComponentBatchException() : base("Component Batch ID must start with PO and followed by 5 digits (e.g. PO10001)!", 50012)
        { }

        public InvalidComponentBatchException(string componentBatch) : base(string.Format("Component Batch ID: {0} exists. Please reuse the existing PO number instead of creating a new one.", componentBatch), 50013)
        {

        }
    }
}
