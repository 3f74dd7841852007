/*
 * Describes a bus route by its name and code under a company identifier.
 */
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class BusRouteVM
    {
        public string RouteName { get; set; }
        public Int64 CompanyId { get; set; }
        public string RouteCode { get; set; }
    }
}
