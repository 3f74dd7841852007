/*
 * Each test saves a new branch with its own user and company and wraps it as a Site, so stored
 * hours never carry over between tests. OperatingHour values are built on one fixed day, where
 * only the time of day matters. Stored reads the branch's rows back as compact strings sorted by
 * day, such as "2 22:00-02:00" or "0 off", so one assertion can compare the whole stored week.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.DomainObject;
using FensaTix.ValueObjects;
using Xunit;

namespace FensaTix.Tests.DomainObject
{
    /// <summary>
    /// Opening-hour rules of a site: how a range is read as normal or overnight, and the checks
    /// SetOperatingHours makes before it replaces the stored week. Each test works on a branch of its own.
    /// </summary>
    public class SiteOperatingHourTests
    {
        /// <summary>
        /// Set once per test instance in the constructor and used by every test as the branch under
        /// change.
        /// </summary>
        readonly Site _site;

        public SiteOperatingHourTests()
        {
            TestEnvironment.UseShippedConfig();
            using (var db = new RetailCamControlPanelContext())
            {
                db.Database.EnsureCreated();
                // SetOperatingHours reads this server's GUID before it refreshes the central summary.
                if (!db.ServerIdentifications.Any()) db.ServerIdentifications.Add(new ServerIdentifications { Guid = Guid.NewGuid().ToString() });
                var user = new Users { UserName = "site-test" };
                // The random eight-character code keeps branch codes distinct across tests and
                // runs; one user owns both branch and company.
                var branch = new Ffbranches { BranchCode = "B" + Guid.NewGuid().ToString("N").Substring(0, 8), BranchName = "Test site", User = user, Company = new Companies { CompanyName = "Site Co", User = user } };
                db.Ffbranches.Add(branch);
                db.SaveChanges();
                // The Site is built from the branch after SaveChanges, and Stored filters rows on
                // its Id.
                _site = Site.Create(branch);
            }
        }

        /// <summary>
        /// The date part is fixed and only the time matters.
        /// </summary>
        static DateTime At(string time) => DateTime.Parse("2024-05-06 " + time);
        /// <summary>
        /// An open (not day-off) range on a day index from 0 to 6.
        /// </summary>
        static OperatingHour Open(int day, string start, string end) => OperatingHour.Create(At(start), At(end), day, false);

        List<string> Stored()
        {
            using (var db = new RetailCamControlPanelContext())
                return db.FfbranchOperatingHours.Where(x => x.BranchId == _site.Id).OrderBy(x => x.Day).ToList()
                    .Select(x => x.Day + (x.IsDayOff ? " off" : " " + x.StartTime.ToString("HH:mm") + "-" + x.EndTime.ToString("HH:mm"))).ToList();
        }

        [Theory]
        [InlineData("09:00", "18:00", false)]
        [InlineData("09:00", "09:00", true)]  // equal times count as overnight
        public void IsNormalTimeOrOvernight_ReadsAStartNotBeforeTheEndAsOvernight(string start, string end, bool overnight)
        {
            // The ":30" added to the start shows that seconds are dropped: "09:30" in seconds
            // form, such as 09:00:30, comes back as 09:00:00 on 1900-01-01.
            var result = Site.IsNormalTimeOrOvernight(At(start + ":30"), At(end), new BulkBranchOperatingHour());
            Assert.True(result.IsValid);
            Assert.Equal(overnight, result.IsOvernight);
            // Only the time of day is kept, on 1900-01-01, seconds dropped.
            Assert.Equal(new DateTime(1900, 1, 1, At(start).Hour, At(start).Minute, 0), result.StartTime);
        }

        [Fact]
        public void SetOperatingHours_StoresNormalOvernightAndDayOffEntriesAndMergesOverlapsOfADay()
        {
            // Day 0 is a day off, so its times are not kept. Day 2 runs past midnight. Day 3 sends
            // two overlapping ranges.
            var response = _site.SetOperatingHours(new List<OperatingHour>
            {
                OperatingHour.Create(At("10:00"), At("12:00"), 0, true),
                Open(1, "09:00", "18:00"),
                Open(2, "22:00", "02:00"),
                Open(3, "09:00", "12:00"),
                Open(3, "11:00", "15:00")
            });

            Assert.Equal(200, response.Status);
            // Day 3's ranges 09:00-12:00 and 11:00-15:00 are merged into the single row
            // 09:00-15:00.
            Assert.Equal(new[] { "0 off", "1 09:00-18:00", "2 22:00-02:00", "3 09:00-15:00" }, Stored());
        }

        [Fact]
        public void SetOperatingHours_KeepsTheStoredDaysNotSentAndChecksTheirOvernightRanges()
        {
            // Each call sends one day only, and the days stored earlier stay.
            Assert.Equal(200, _site.SetOperatingHours(new List<OperatingHour> { OperatingHour.Create(At("10:00"), At("12:00"), 0, true) }).Status);
            Assert.Equal(200, _site.SetOperatingHours(new List<OperatingHour> { Open(1, "22:00", "03:00") }).Status);
            // The stored overnight day 1 ends before day 2 opens at 05:00, but not before 01:00.
            Assert.Equal(200, _site.SetOperatingHours(new List<OperatingHour> { Open(2, "05:00", "10:00") }).Status);
            // Day 2 opening at 01:00 falls before day 1's stored end of 03:00, so the call is
            // rejected.
            Assert.Contains("Day 1 and Day 2, Overlap Time for Overnight Operating Hour", _site.SetOperatingHours(new List<OperatingHour> { Open(2, "01:00", "10:00") }).Message);

            // The rejected call left day 2 as it was stored at 05:00-10:00.
            Assert.Equal(new[] { "0 off", "1 22:00-03:00", "2 05:00-10:00" }, Stored());
        }

        [Theory]
        [InlineData(7, "09:00", "18:00", "is having invalid Day : 7")]  // the message allows 0 to 6
        [InlineData(1, "22:00", "03:00", "Day 1 and Day 2, Overlap Time for Overnight Operating Hour")]
        [InlineData(6, "22:00", "03:00", "Day 6 and Day 0,  Overlap Time for Overnight Operating Hour")]
        public void SetOperatingHours_RejectsABadDayOrAnOvernightRunningIntoTheNextOpening(int day, string start, string end, string message)
        {
            // (day + 1) % 7 wraps day 6 onto day 0; the next day opens at 01:00, before an
            // overnight end of 03:00.
            var response = _site.SetOperatingHours(new List<OperatingHour> { Open(day, start, end), Open((day + 1) % 7, "01:00", "10:00") });

            Assert.Equal(400, response.Status);
            Assert.Contains(message, response.Message);
            // Nothing is stored when the call fails, including the second entry that was valid on
            // its own.
            Assert.Empty(Stored());
        }
    }
}
