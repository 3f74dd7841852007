/*
 * Defines the data passed for component operations. ComponentVM carries a component's serials,
 * variant, batch, warehouse and untyped test and flashing results. The smaller classes describe
 * Odoo product variants and their attributes, component batches, and lists of serials to update
 * with a paired group id for a stated purpose.
 */
using System.Collections.Generic;

namespace FensaTix.DomainObject.ViewModel
{
    public class ComponentVM
    {
        public int ComponentType { get; set; }
        public string ComponentSerial { get; set; }
        public string NewComponentSerial { get; set; }
        public string ComponentVariant { get; set; }
        /// <summary>
        /// Defaults to -1 rather than 0 when no variant id is assigned.
        /// </summary>
        public long ComponentVariantId { get; set; } = -1;
        public long OdooUserId { get; set; }
        public string ComponentBatchId { get; set; }
        public long Warehouse { get; set; }
        public string Remark { get; set; }
        public string ClientMachineTimeZone { get; set; }
        public bool EndOfLife { get; set; } = false;
        public bool IsUsed { get; set; } = false; // Is used to create previous commission data
        /// <summary>
        /// Typed as object so that any ComponentTestResultVM subtype, or any other shape, can be
        /// stored here. Readers must cast or convert it themselves, and the same holds for
        /// FlashingResult.
        /// </summary>
        public object TestResult { get; set; }
        public object FlashingResult { get; set; }
        public string DeviceSerial { get; set; }
    }

    public class ComponentAttribute
    {
        public string ComponentSerial { get; set; }
        public List<string> Variant { get; set; }
    }

    public class OdooProductAttributes
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string AttributeTitle { get; set; }
        public long ProductId { get; set; }
    }

    public class OdooProductVariantVM
    {
        public long Id { get; set; }
        public string Variant { get; set; }
        public string Prefix { get; set; }
        public int ParentId { get; set; }
        public int CharacterCount { get; set; }
        public int AfterPrefixCount { get; set; }
        public List<OdooProductAttributes> Attributes { get; set; }
        public string ProductVariantName { get; set; }
        public int ProductType { get; set; }
    }

    public class ComponentBatchVM
    {
        public string Id { get; set; }
        public string BatchId { get; set; }
    }

    public class ComponentUpdateDetailsVM
    {
        public string ComponentSerial { get; set; }
        public string PairedComponentGroupId { get; set; }
    }

    public class UpdateCameraBoardDetailsVM
    {
        /// <summary>
        /// Fully qualified because the FensaTix.FFCEnum namespace is not imported in this file.
        /// </summary>
        public FensaTix.FFCEnum.ComponentUpdatePurpose UpdatePurpose { get; set; }
        public System.Collections.Generic.List<ComponentUpdateDetailsVM> ComponentUpdateDetailsList { get; set; }
    }
}
