using System;
using FensaTix.Database.CentralServerControl;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Repository;
using ComponentBatch = FensaTix.DomainObject.Component.ComponentBatch;

namespace FensaTix.Example
{
    /// <summary>
    /// Builds the control panel and central server schemas, registers a component batch through the
    /// ComponentBatch domain object, stores a component in it through ComponentListRepository, and prints
    /// what the batch and its list give back. Settings come from ./RetailCamModulesConfig/Config.json.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            using (var db = new RetailCamControlPanelContext())
                Console.WriteLine("RetailCamControlPanel schema ready (created now: " + db.Database.EnsureCreated() + ")");
            using (var db = new CentralServerControlContext())
                Console.WriteLine("CentralServerControl schema ready (created now: " + db.Database.EnsureCreated() + ")");

            // A batch code is "PO" and five digits; take one that is not stored yet.
            var batchRepository = new ComponentBatchRepository();
            var random = new Random();
            string batchName;
            do batchName = "PO" + random.Next(100000).ToString("D5");
            while (batchRepository.GetOne(batchName) != null);

            new ComponentBatch(batchName).Create();
            var storedBatch = batchRepository.GetOne(batchName);
            Console.WriteLine("Created batch " + storedBatch.BatchId + " with id " + storedBatch.Id);

            string serial = "EX" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            new ComponentListRepository().Upsert(new ComponentList
            {
                ComponentSerial = serial,
                ComponentBatchId = storedBatch.Id,
                ComponentType = 2,
                TestGrade = "A",
                LastUpdatedDateTime = DateTime.UtcNow
            });
            Console.WriteLine("Stored component " + serial + " in " + batchName);

            Console.WriteLine("Serials linked to " + batchName + ": " + string.Join(", ", new ComponentBatch(batchName).GetLinkedComponentSerialList()));
            var allBatches = new ComponentBatch().GetAll();
            Console.WriteLine("Batches stored: " + allBatches.Count + ", " + batchName + " among them: " + allBatches.Exists(b => b.BatchId == batchName));
        }
    }
}
