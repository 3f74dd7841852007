using System.Collections.Generic;
using System.Linq;
using FensaTix.DomainObject.ViewModel;
using FensaTix.IxviTo;
using Xunit;
using Component = FensaTix.DomainObject.Component.Component;

namespace FensaTix.Tests.DomainObject
{
    /// <summary>
    /// Serial and variant rules of a component. The part classes fill VariantList from the Odoo bridge in
    /// their constructors; this board fills it from the test instead, and the rules run as written.
    /// </summary>
    public class ComponentValidationTests
    {
        class Board : Component
        {
            public Board(string serial, long variantId) : base(new ComponentVM { ComponentSerial = serial, ComponentVariant = "Rev B", ComponentVariantId = variantId })
            {
                VariantList = new List<OdooProductVariantVM>
                {
                    new OdooProductVariantVM { Id = 7, Variant = "Rev B", Prefix = "PB", CharacterCount = 8, AfterPrefixCount = 6,
                        Attributes = new List<OdooProductAttributes> { new OdooProductAttributes { Name = "Blue" } } }
                };
            }
        }

        public ComponentValidationTests() => TestEnvironment.UseShippedConfig();

        [Theory]
        [InlineData("PB123456", true)]
        [InlineData("PB12A456", false)]  // not all digits after the prefix
        public void ValidateComponentSerial_AnswersWhetherTheSerialFollowsItsVariant(string serial, bool valid)
        {
            Assert.Equal(valid, new Board(serial, 7).ValidateComponentSerial());
        }

        [Fact]
        public void GetVariantByProductId_ChecksVariantThenSerial()
        {
            Assert.Equal(new[] { "Blue" }, new Board("PB123456", 7).GetVariantByProductId());
            Assert.Equal("Invalid serial. The serial format for Rev B is PB followed by 6 digits.",
                Assert.Throws<InvalidSerialNumberFormatException>(() => new Board("XB123456", 7).GetVariantByProductId()).Message);
            Assert.Equal("Serial number cannot be empty!",
                Assert.Throws<InvalidSerialNumberFormatException>(() => new Board("", 7).GetVariantByProductId()).Message);
            Assert.Equal("Component Variant must be selected!",
                Assert.Throws<InvalidComponentVariantException>(() => new Board("PB123456", -1).GetVariantByProductId()).Message);
            Assert.Equal("Component variant: Rev B does not exist in Odoo.",
                Assert.Throws<InvalidComponentVariantException>(() => new Board("PB123456", 8).GetVariantByProductId()).Message);
        }
    }
}
