/*
 * Describes a bus station by name and code under its owning company, with coordinates held as
 * double-precision latitude and longitude.
 */
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class BusStationVM
    {
        public string BusStationName { get; set; }
        public Int64 CompanyId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string StationCode { get; set; }
    }
}
