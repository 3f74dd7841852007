/*
 * Tests the ComponentBatch domain object against the CentralServerControl database. A new "PO"
 * code is registered, read back through ComponentBatchRepository for its Id, and given one
 * component through ComponentListRepository. The test then checks that GetAll lists the batch,
 * that the linked serials come back, and that a second Create of the same code throws. A theory
 * checks the message shown for three badly formed codes.
 */
using System;
using System.Linq;
using FensaTix.Database.CentralServerControl;
using FensaTix.IxviTo;
using FensaTix.Repository;
using Xunit;
using ComponentBatch = FensaTix.DomainObject.Component.ComponentBatch;

namespace FensaTix.Tests.DomainObject
{
    /// <summary>
    /// A purchase-order batch registered, listed and read with its linked components; codes of
    /// another form are refused.
    /// </summary>
    public class ComponentBatchTests
    {
        /// <summary>
        /// The repositories and the domain object read and write CentralServerControl tables, so
        /// the schema is built before each test.
        /// </summary>
        public ComponentBatchTests()
        {
            TestEnvironment.UseShippedConfig();
            using (var db = new CentralServerControlContext()) db.Database.EnsureCreated();
        }

        [Fact]
        public void Create_RegistersTheBatchOnce_ListsIt_AndGivesItsLinkedSerials()
        {
            // Five digits allow few codes: take one no earlier run has stored.
            var random = new Random();
            string code;
            // "D5" zero-pads, so a draw of 42 gives "PO00042". Drawing continues while the
            // repository already holds the code.
            do code = "PO" + random.Next(100000).ToString("D5");
            while (new ComponentBatchRepository().GetOne(code) != null);

            new ComponentBatch(code).Create();
            // Read back to get the Id assigned to the new batch, which the component link below
            // needs.
            var stored = new ComponentBatchRepository().GetOne(code);
            // "PB" plus the first ten hex digits of a Guid.
            var serial = "PB" + Guid.NewGuid().ToString("N").Substring(0, 10);
            new ComponentListRepository().Upsert(new ComponentList { ComponentSerial = serial, ComponentBatchId = stored.Id, ComponentType = 1 });

            // GetAll exposes Id as a string, so the stored Guid is compared in its string form.
            Assert.Equal(stored.Id.ToString(), new ComponentBatch().GetAll().Single(b => b.BatchId == code).Id);
            Assert.Equal(new[] { serial }, new ComponentBatch(code).GetLinkedComponentSerialList());
            // The batch now exists, so registering the same code again is refused.
            Assert.Throws<InvalidComponentBatchException>(() => new ComponentBatch(code).Create());
        }

        [Theory]
        [InlineData("PX12345")] // not "PO"
        [InlineData("PO1234")]  // four digits
        [InlineData("PO12A45")] // not all digits
        public void Create_RefusesACodeThatIsNotPOAndFiveDigits(string code)
        {
            // All three codes fail the same check and give the same message.
            Assert.Equal("Component Batch ID must start with PO and followed by 5 digits (e.g. PO10001)!",
                Assert.Throws<InvalidComponentBatchException>(() => new ComponentBatch(code).Create()).Message);
        }
    }
}
