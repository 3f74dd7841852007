/*
 * Defines a common component test result, with a serial, remark, grade, optional fault category
 * ids and a tag. One subtype per board kind adds that board's own measurements.
 */
namespace FensaTix.DomainObject.ViewModel
{
    public class ComponentTestResultVM
    {
        public string ComponentSerial { get; set; }
        public string Remark { get; set; }
        public string Grade { get; set; }
        /// <summary>
        /// Both category ids are nullable, so a result can leave the main and sub fault categories
        /// unset.
        /// </summary>
        public int? ComponentMainFaultyCategoryId { get; set; }
        public int? ComponentSubFaultyCategoryId { get; set; }
        public string Tag { get; set; }
    }

    public class CameraBoardTestResultVM : ComponentTestResultVM
    {
        public int IpAddress { get; set; }
        public int TestedXValue { get; set; }
        public int TestedYValue { get; set; }
    }

    public class ComputeModuleTestResultVM : ComponentTestResultVM
    {
        public string FlashedFirmwareVersion { get; set; }
    }

    public class FfcMiniBoardTestResultVM : ComponentTestResultVM
    {
        public bool IsLedLightWorking { get; set; }
        public bool IsTofWorking { get; set; }
        public bool IsHardResetWorking { get; set; }
        public int AntennaStrength { get; set; }
        public string PrimaryMacAddress { get; set; }
        public int BoardVersionId { get; set; }
        /// <summary>
        /// FirmwareVersion is a long here, while ComputeModuleTestResultVM stores
        /// FlashedFirmwareVersion as a string.
        /// </summary>
        public long FirmwareVersion { get; set; }
    }

    /// <summary>
    /// Has the same members as FfcMiniBoardTestResultVM except BoardVersionId. The two are separate
    /// classes, so a change to one does not carry over to the other.
    /// </summary>
    public class SpaceSenseBoardTestResultVM : ComponentTestResultVM
    {
        public bool IsLedLightWorking { get; set; }
        public bool IsTofWorking { get; set; }
        public bool IsHardResetWorking { get; set; }
        public int AntennaStrength { get; set; }
        public string PrimaryMacAddress { get; set; }
        public long FirmwareVersion { get; set; }
    }

    public class TofBoardTestResultVM : ComponentTestResultVM
    {
        public string Signal { get; set; }
        public string Distance { get; set; }
    }

    /// <summary>
    /// The leading underscore lets the name start with a digit, which a C# identifier cannot do.
    /// </summary>
    public class _4gComponentTestResultVM : ComponentTestResultVM
    {
        public string Detail { get; set; }
    }
}
