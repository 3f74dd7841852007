/*
 * Reports that a component serial has already been stocked in, using error code 50001.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class StockInComponentException : IxviTo
    {
        public StockInComponentException(string componentSerial) : base(string.Format("Serial {0} has already been stocked in.", componentSerial), 50001)
        { }
    }
}
