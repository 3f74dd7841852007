/*
 * Input and output shapes for retrieving data. DataInputVM names a level, codes, ids, metrics, an
 * optional time range and an integer interval, and BusDataInput reuses it unchanged. FC01VM,
 * FC02VM, GPS01VM and GPS02VM each hold one value for a type, id and time, and BusDataOutput holds
 * in and out counts with latitude and longitude.
 */
using System;
using System.Collections.Generic;

namespace FensaTix.Utility.ViewModel
{
    public class DataInputVM
    {
        /// <summary>
        /// Fully qualified because this file has no using for FensaTix.FFCEnum.
        /// </summary>
        public FensaTix.FFCEnum.DataRetrievalLevel Type { get; set; }
        public List<string> TypeCode { get; set; }
        public List<string> TypeIds { get; set; }
        public List<string> Metric { get; set; }
        public DateTime? StartDateTime { get; set; }
        public DateTime? EndDateTime { get; set; }
        /// <summary>
        /// A plain int here, whereas DataRetrieverInputVM types its DataInterval as
        /// AggregationLevel.
        /// </summary>
        public int DataInterval { get; set; }
        public int DataIntervalValue { get; set; }
    }

    /// <summary>
    /// Adds no members, so it has the same fields as DataInputVM under a separate name.
    /// </summary>
    public class BusDataInput : DataInputVM
    {
        
    }

    public class BusDataOutput
    {
        public string BranchCode { get; set; }
        public DateTime LocalDateTime { get; set; }
        public int ValueIn { get; set; }
        public int ValueOut { get; set; }
        public double Lat { get; set; }
        public double Long { get; set; }
    }

    public class FC01VM
    {
        public int Type { get; set; }
        public string TypeId { get; set; }
        public DateTime ValueDateTime { get; set; }
        public double ValueIn { get; set; }
    }

    public class FC02VM
    {
        public int Type { get; set; }
        public string TypeId { get; set; }
        public DateTime ValueDateTime { get; set; }
        public double ValueOut { get; set; }
    }

    public class GPS01VM
    {
        public int Type { get; set; }
        public string TypeId { get; set; }
        public DateTime ValueDateTime { get; set; }
        public string ControllerSerial { get; set; }
        public double Lat { get; set; }
    }

    /// <summary>
    /// Same shape as GPS01VM except that it holds Long in place of Lat.
    /// </summary>
    public class GPS02VM
    {
        public int Type { get; set; }
        public string TypeId { get; set; }
        public DateTime ValueDateTime { get; set; }
        public string ControllerSerial { get; set; }
        public double Long { get; set; }
    }

    public class VRVM
    {
        public int Value { get; set; }
    }
}
