using System.Collections.Generic;
using System.Linq;
using FensaTix.DomainObject.Component.Factory;
using FensaTix.DomainObject.ViewModel;
using FensaTix.FFCEnum;
using FensaTix.IxviTo;
using Xunit;
using Component = FensaTix.DomainObject.Component.Component;

namespace FensaTix.Tests.DomainObject
{
    /// <summary>
    /// Serial and variant rules of a component. The part classes load their variants from the Odoo gateway in
    /// their constructors (here its stand-in, stubs/ServiceStandIns): PoE module board variant 7 is "Rev B", "PB"
    /// and 6 digits, attribute Blue; there is no variant 8.
    /// </summary>
    public class ComponentValidationTests
    {
        // A PoE module board as ComponentFactory builds it, with the variants the gateway stand-in gives for its type.
        static Component Board(string serial, long variantId) => ComponentFactory.CreateInstance(new ComponentVM
            { ComponentType = (int)ComponentType.PowerBoard, ComponentSerial = serial, ComponentVariant = "Rev B", ComponentVariantId = variantId });

        public ComponentValidationTests() => TestEnvironment.UseShippedConfig();

        [Theory]
        [InlineData("PB123456", true)]
        [InlineData("PB12A456", false)]  // not all digits after the prefix
        public void ValidateComponentSerial_AnswersWhetherTheSerialFollowsItsVariant(string serial, bool valid)
        {
            Assert.Equal(valid, Board(serial, 7).ValidateComponentSerial());
        }

        [Fact]
        public void GetVariantByProductId_ChecksVariantThenSerial()
        {
            Assert.Equal(new[] { "Blue" }, Board("PB123456", 7).GetVariantByProductId());
            Assert.Equal("Invalid serial. The serial format for Rev B is PB followed by 6 digits.",
                Assert.Throws<InvalidSerialNumberFormatException>(() => Board("XB123456", 7).GetVariantByProductId()).Message);
            Assert.Equal("Serial number cannot be empty!",
                Assert.Throws<InvalidSerialNumberFormatException>(() => Board("", 7).GetVariantByProductId()).Message);
            Assert.Equal("Component Variant must be selected!",
                Assert.Throws<InvalidComponentVariantException>(() => Board("PB123456", -1).GetVariantByProductId()).Message);
            Assert.Equal("Component variant: Rev B does not exist in Odoo.",
                Assert.Throws<InvalidComponentVariantException>(() => Board("PB123456", 8).GetVariantByProductId()).Message);
        }
    }
}
