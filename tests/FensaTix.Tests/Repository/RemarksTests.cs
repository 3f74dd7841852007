/*
 * Drives remarks and device remark details through create, upsert, lookup and delete on the remark
 * context, whose schema is ensured first. A remark with a run-unique Id is created and then
 * overwritten, and a detail is upserted twice under one Id. Two remarks without an Id are checked
 * for distinct keys. Every row made is deleted, with details going before the remark they name.
 */
using System;
using System.Linq;
using FensaTix.Database.Remark;
using FensaTix.Repository;
using Xunit;

namespace FensaTix.Tests.Repository
{
    /// <summary>
    /// Entity remarks and their device remark details (both upserted by Id) through
    /// EntityRemarkRepository and DeviceRemarkDetailsRepository on remarkContext/MariaDB.
    /// </summary>
    public class RemarksTests
    {
        public RemarksTests() => TestEnvironment.UseShippedConfig();

        [Fact]
        public void RemarkRepositories_CreateQueryUpsertDelete()
        {
            using (var db = new remarkContext()) db.Database.EnsureCreated();
            // The Guid string is both the remark's Id and the EntityTypeId of the unkeyed remarks,
            // so the queries find only this run's rows.
            var tag = Guid.NewGuid().ToString();
            var when = new DateTime(2024, 7, 2, 10, 15, 0);

            var remarks = new EntityRemarkRepository();
            remarks.Create(new EntityRemark { Id = tag, EntityType = "Device", EntityTypeId = "SN-1", Remark = "Lens dirty", RemarkDateTime = when, UserId = 5, UserType = "Support", RemarkType = "Note", ServerGuid = "S" });
            // The same Id with new text and a time one hour later overwrites the created remark.
            remarks.Upsert(new EntityRemark { Id = tag, EntityType = "Device", EntityTypeId = "SN-1", Remark = "Lens cleaned", RemarkDateTime = when.AddHours(1), UserId = 5, UserType = "Support", RemarkType = "Note", ServerGuid = "S" });
            var remark = new EntityRemarkRepository().GetOneById(tag);
            Assert.Equal(("Lens cleaned", when.AddHours(1)), (remark.Remark, remark.RemarkDateTime));
            Assert.Null(remarks.GetOneById(Guid.NewGuid().ToString()));

            // A detail with an unknown Id is inserted as given; the same Id again overwrites it.
            var details = new DeviceRemarkDetailsRepository();
            var detailId = Guid.NewGuid().ToString();
            details.Upsert(new DeviceRemarkDetail { Id = detailId, EntityRemarkId = tag, CurrentAllocatedCompanyId = 3, CurrentAllocatedBranchId = 30, CurrentAllocatedServerGuid = "S" });
            // The second upsert leaves out the branch, so the stored CurrentAllocatedBranchId
            // becomes null: the row is replaced, not merged.
            details.Upsert(new DeviceRemarkDetail { Id = detailId, EntityRemarkId = tag, CurrentAllocatedCompanyId = 4, CurrentAllocatedServerGuid = "T" });
            var detail = new DeviceRemarkDetailsRepository().GetWhere(x => x.EntityRemarkId == tag).Single();
            Assert.Equal((detailId, 4L, (long?)null, "T"), (detail.Id, detail.CurrentAllocatedCompanyId.Value, detail.CurrentAllocatedBranchId, detail.CurrentAllocatedServerGuid));

            // Remarks stored without an Id each get their own key from the database's uuid() default.
            for (var i = 0; i < 2; i++)
                remarks.Create(new EntityRemark { EntityType = "Device", EntityTypeId = tag, Remark = "Unkeyed", RemarkDateTime = when, UserId = 5, UserType = "Support", RemarkType = "Note", ServerGuid = "S" });
            var stored = new EntityRemarkRepository();
            var unkeyed = stored.GetWhere(x => x.EntityTypeId == tag);
            Assert.Equal(2, unkeyed.Select(x => x.Id).Distinct().Count());
            // Each unkeyed remark is deleted through the repository that read it.
            unkeyed.ForEach(stored.Delete);

            // The detail goes first because its EntityRemarkId names the remark deleted next.
            details.Delete(details.GetWhere(x => x.Id == detailId).Single());
            remarks.Delete(remarks.GetOneById(tag));
            Assert.Empty(new DeviceRemarkDetailsRepository().GetWhere(x => x.EntityRemarkId == tag));
            Assert.Empty(new EntityRemarkRepository().GetWhere(x => x.Id == tag));
        }
    }
}
