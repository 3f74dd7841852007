using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Repository;
using FensaTix.Repository.RetailCamControlPanel;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// Staff upserted by employee, company and site; suggested schedules upserted by staff,
    /// day and type; area staff hours through the bulk save. RetailCamControlPanel on MariaDB.
    /// </summary>
    public class StaffSchedulingTests
    {
        public StaffSchedulingTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void StaffRepositories_UpsertStaffAndSchedules_BulkSaveAreaStaffHours()
        {
            new RetailCamControlPanelContext().Database.EnsureCreated();
            var tag = Guid.NewGuid().ToString("N");
            var companyId = Random.Shared.NextInt64(1L << 40, 1L << 50);

            // Staff match on EmployeeId, CompanyId and SiteId: a second record with no Id updates the first row.
            new RCCP_StaffRepository().Upsert(new Staffs { EmployeeId = "E-" + tag, CompanyId = companyId, SiteId = 7, FirstName = "Ann", MaxWorkingHour = 40 });
            new RCCP_StaffRepository().Upsert(new Staffs { EmployeeId = "E-" + tag, CompanyId = companyId, SiteId = 7, FirstName = "Ann", LastName = "Lee", MaxWorkingHour = 32 });
            var staffRepo = new RCCP_StaffRepository();
            var staff = staffRepo.GetWhere(x => x.CompanyId == companyId).Single();
            Assert.Equal(("E-" + tag, "Lee", 32), (staff.EmployeeId, staff.LastName, staff.MaxWorkingHour));

            // Suggested schedules match on staff, calendar day and type: a later shift the same day replaces the first.
            var day = new DateTime(2024, 5, 6);
            var schedules = new RCCP_SuggestedScheduleRepository();
            schedules.Upsert(new SuggestedSchedules { StaffId = staff.Id, StartDateTime = day.AddHours(9), EndDateTime = day.AddHours(17), Type = 1, TotalWage = 80 });
            schedules.Upsert(new SuggestedSchedules { StaffId = staff.Id, StartDateTime = day.AddHours(10), EndDateTime = day.AddHours(18), Type = 1, TotalWage = 90 });
            schedules.Upsert(new SuggestedSchedules { StaffId = staff.Id, StartDateTime = day.AddHours(18), EndDateTime = day.AddHours(22), Type = 2, TotalWage = 40 });
            var stored = new RCCP_SuggestedScheduleRepository().GetWhere(x => x.StaffId == staff.Id).OrderBy(x => x.Type).ToList();
            Assert.Equal(new[] { (day.AddHours(10), 90.0), (day.AddHours(18), 40.0) }, stored.Select(x => (x.StartDateTime, x.TotalWage)));

            // Area staff hours go through BulkSaveChanges: create, update and delete a range.
            var areaId = Random.Shared.NextInt64(1L << 40, 1L << 50);
            new AreaStaffHourRepository().CreateRange(Enumerable.Range(9, 3).Select(h => new AreaStaffHours { AreaId = areaId, ValueDateTime = day.AddHours(h), StaffCount = h, RowCreatedDateTime = day }).ToList());
            var hourRepo = new AreaStaffHourRepository();
            var hours = hourRepo.GetManyByAreaId(areaId);
            Assert.Equal(new long[] { 9, 10, 11 }, hours.OrderBy(x => x.ValueDateTime).Select(x => x.StaffCount));
            hours.ForEach(x => x.StaffCount += 100);
            hourRepo.UpdateRange(hours);
            var reread = new AreaStaffHourRepository();
            Assert.Equal(new long[] { 109, 110, 111 }, reread.GetManyByAreaId(areaId).OrderBy(x => x.ValueDateTime).Select(x => x.StaffCount));
            reread.DeleteRange(reread.GetManyByAreaId(areaId));
            Assert.Empty(new AreaStaffHourRepository().GetManyByAreaId(areaId));

            schedules.BulkDelete(schedules.GetWhere(x => x.StaffId == staff.Id));
            staffRepo.Delete(staff);
            Assert.Empty(new RCCP_SuggestedScheduleRepository().GetWhere(x => x.StaffId == staff.Id));
            Assert.Empty(new RCCP_StaffRepository().GetWhere(x => x.CompanyId == companyId));
        }

        [Fact]
        public void AreaStaffHours_FailedBulkCreate_ThrowsAndKeepsNoRow()
        {
            new RetailCamControlPanelContext().Database.EnsureCreated();
            var areaId = Random.Shared.NextInt64(1L << 40, 1L << 50);
            var first = new AreaStaffHours { AreaId = areaId, ValueDateTime = DateTime.Today, StaffCount = 1, RowCreatedDateTime = DateTime.Today };
            new AreaStaffHourRepository().Create(first);

            // The second row reuses the stored Id: the save fails, the error reaches the caller, and the new row is rolled back too.
            Assert.Throws<DbUpdateException>(() => new AreaStaffHourRepository().CreateRange(new List<AreaStaffHours>
            {
                new AreaStaffHours { AreaId = areaId, ValueDateTime = DateTime.Today.AddHours(1), StaffCount = 2, RowCreatedDateTime = DateTime.Today },
                new AreaStaffHours { Id = first.Id, AreaId = areaId, ValueDateTime = DateTime.Today.AddHours(2), StaffCount = 3, RowCreatedDateTime = DateTime.Today }
            }));
            var repo = new AreaStaffHourRepository();
            Assert.Equal(new long[] { 1 }, repo.GetManyByAreaId(areaId).Select(x => x.StaffCount));
            repo.DeleteRange(repo.GetManyByAreaId(areaId));
        }
    }
}
