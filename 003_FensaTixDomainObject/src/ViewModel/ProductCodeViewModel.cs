/*
 * Product code models. ProductCode splits a code into lens, IO board, case colour, model, CM type,
 * radio frequency and an int variant list. ProductDetailsVM pairs a code string with
 * ProductSpecificDetails, which holds similar parts plus display colour, PCB board and flags.
 * ProductManufacturingCode links a named, active-or-not code to a product and its template name.
 */
using FensaTix.FFCEnum;
using System.Collections.Generic;

namespace FensaTix.DomainObject.ViewModel
{
    public class ProductCode
    {
        public string CameraLens { get; set; }
        public string IOBoard { get; set; }
        public string CaseColor { get; set; }
        /// <summary>
        /// Variants are ints here but strings in ProductSpecificDetails.Variants, so moving between
        /// the two needs conversion.
        /// </summary>
        public List<int> VariantList { get; set; }
        public string CMType { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Frequency is a string here but an int Frequency in ProductSpecificDetails.
        /// </summary>
        public string RadioFrequency { get; set; }
    }

    public class ProductDetailsVM
    {
        public string ProductCode { get; set; }
        public ProductSpecificDetails ProductSpecificDetails { get; set; }

    }

    public class ProductSpecificDetails
    {
        public string Lens { get; set; }
        public string IOBoard { get; set; }
        public string CaseColor { get; set; }
        public List<string> Variants { get; set; }
        public string DisplayColor { get; set; }
        public string PCBBoard { get; set; }
        public int Frequency { get; set; }
        /// <summary>
        /// These flags are strings, so the type does not limit their values to true and false.
        /// </summary>
        public string IsLowTemperature { get; set; }
        public string DeveloperKit { get; set; }
        public string IsOutdoor { get; set; }
    }

    public class ProductManufacturingCode
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public long ProductId { get; set; }
        public string ProductTemplateName { get; set; }
        public bool Active { get; set; }
    }
}
