/*
 * Exercises the bus repositories end to end against a live database: a company row is saved
 * directly through the context, and a route, two stations, one trip, its station stops and a bus
 * link are created under it, read back, changed and deleted. Every code and name carries a per-run
 * GUID tag, so the assertions only see rows this run made, even on a shared database. The steps
 * must run in order: the stations and the trip supply the Ids that the links use, and cleanup
 * removes the links before the trip, stations and route they point to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Repository.RetailCamControlPanel;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// Bus routes, stations, trips (upserted by TripCode) and their links through the
    /// RCCP_Bus* repositories, on RetailCamControlPanel pointed at MariaDB.
    /// </summary>
    public class BusOperationsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test method, so this runs before every test and
        /// before the first context is opened.
        /// </summary>
        public BusOperationsTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void BusRepositories_CreateQueryUpdateDeleteRoutesStationsTripsAndLinks()
        {
            // Format "N" gives 32 hex digits without hyphens, which keeps the route, station and
            // trip codes unique per run.
            var tag = Guid.NewGuid().ToString("N");
            var company = new Companies { CompanyName = "Bus " + tag };
            using (var db = new RetailCamControlPanelContext())
            {
                // EnsureCreated builds the schema only when the database is missing. The company
                // has to be saved first so that company.Id holds the generated key the route and
                // stations use.
                db.Database.EnsureCreated();
                db.Companies.Add(company);
                db.SaveChanges();
            }

            var routes = new RCCP_BusRouteRepository();
            var route = routes.Create(new BusRoutes { Id = Guid.NewGuid(), RouteName = "Loop", RouteCode = "R-" + tag, CompanyId = company.Id });
            var stationRepo = new RCCP_BusStationRepository();
            stationRepo.BulkCreate(new List<BusStations>
            {
                new BusStations { Id = Guid.NewGuid(), BusStationName = "North", StationCode = "N-" + tag, CompanyId = company.Id, Latitude = 1.5 },
                new BusStations { Id = Guid.NewGuid(), BusStationName = "South", StationCode = "S-" + tag, CompanyId = company.Id, Longitude = 103.8 }
            });
            // Stations are read back by company rather than taken from the objects passed in, and
            // sorted by name so that the expected order North, South does not depend on storage
            // order.
            var stations = stationRepo.GetWhere(x => x.CompanyId == company.Id).OrderBy(x => x.BusStationName).ToList();
            Assert.Equal(new[] { "North", "South" }, stations.Select(x => x.BusStationName));

            // Upsert matches trips by TripCode: the second call updates the first row and keeps its Id.
            var tripRepo = new RCCP_BusTripRepository();
            var firstId = Guid.NewGuid();
            tripRepo.Upsert(new BusTrips { Id = firstId, TripCode = "T-" + tag, TripName = "Morning", BusRouteId = route.Id, OperateOnMonday = true });
            tripRepo.Upsert(new BusTrips { Id = Guid.NewGuid(), TripCode = "T-" + tag, TripName = "Evening", BusRouteId = route.Id, OperateOnFriday = true });
            // A fresh repository instance is used so that the read comes from the database and not
            // from entities tracked by tripRepo.
            var trip = new RCCP_BusTripRepository().GetWhere(x => x.TripCode == "T-" + tag).Single();
            // The Id stays firstId and the name becomes Evening. OperateOnMonday falls back to
            // false because the second entity never set it, so the update overwrites every column.
            Assert.Equal((firstId, "Evening", false, true), (trip.Id, trip.TripName, trip.OperateOnMonday, trip.OperateOnFriday));

            var stopRepo = new RCCP_BusTripStationLinkRepository();
            var day = new DateTime(2024, 5, 6);
            // Index i staggers the stops: North (i = 0) runs from 08:00 to 08:30 and South (i = 1)
            // from 09:00 to 09:30 on day.
            stopRepo.BulkCreate(stations.Select((s, i) => new BusTripStationLinks { Id = Guid.NewGuid(), BusTripId = trip.Id, BusStationId = s.Id, Date = day, ScheduledStartTime = day.AddHours(8 + i), ScheduledEndTime = day.AddHours(8.5 + i) }).ToList());
            var stops = stopRepo.GetWhere(x => x.BusTripId == trip.Id).OrderBy(x => x.ScheduledStartTime).ToList();
            // BulkUpdate gets new, untracked objects carrying the stored Ids, with each start
            // moved 15 minutes later. Date and the end times are resent unchanged.
            stopRepo.BulkUpdate(stops.Select(s => new BusTripStationLinks { Id = s.Id, BusTripId = s.BusTripId, BusStationId = s.BusStationId, Date = day, ScheduledStartTime = s.ScheduledStartTime.AddMinutes(15), ScheduledEndTime = s.ScheduledEndTime }).ToList());
            // 08:00 plus 15 minutes is 8.25 hours and 09:00 plus 15 minutes is 9.25 hours, hence
            // the expected values.
            Assert.Equal(new[] { day.AddHours(8.25), day.AddHours(9.25) },
                new RCCP_BusTripStationLinkRepository().GetWhere(x => x.BusTripId == trip.Id).Select(x => x.ScheduledStartTime).OrderBy(x => x));

            // Bus-trip links upsert by Id: an unknown Id creates, a stored one is overwritten.
            var busRepo = new RCCP_BusBusTripLinkRepository();
            var linkId = Guid.NewGuid();
            busRepo.Upsert(new BusBusTripLink { Id = linkId, Serial = "A-" + tag, BusTripId = trip.Id, Date = day });
            busRepo.Upsert(new BusBusTripLink { Id = linkId, Serial = "B-" + tag, BusTripId = trip.Id, Date = day });
            // Single also proves that the second Upsert did not add another row for the same Id.
            Assert.Equal("B-" + tag, new RCCP_BusBusTripLinkRepository().GetWhere(x => x.BusTripId == trip.Id).Single().Serial);

            // Links go first so that no row still references the trip, stations or route deleted
            // next.
            busRepo.BulkDelete(busRepo.GetWhere(x => x.BusTripId == trip.Id));
            stopRepo.BulkDelete(stops);
            // The trip is fetched again by Id before Delete instead of passing the earlier trip
            // object.
            tripRepo.Delete(tripRepo.GetWhere(x => x.Id == trip.Id).Single());
            stationRepo.BulkDelete(stations);
            routes.Delete(route);
            Assert.Empty(new RCCP_BusTripRepository().GetWhere(x => x.TripCode == "T-" + tag));
            Assert.Empty(new RCCP_BusStationRepository().GetWhere(x => x.CompanyId == company.Id));
            Assert.Empty(new RCCP_BusRouteRepository().GetWhere(x => x.Id == route.Id));
        }
    }
}
