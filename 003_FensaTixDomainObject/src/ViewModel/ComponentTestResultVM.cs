/*
 * Groups component test results by part: one wrapper per part type, each holding a single list,
 * with three boards using their own result view models and the rest sharing ComponentTestResultVM.
 */
using System.Collections.Generic;

namespace FensaTix.DomainObject.ViewModel
{
    /// <summary>
    /// Every property and every inner list starts as null, so readers must check each level before
    /// iterating.
    /// </summary>
    public class ToTestComponentListVM
    {
        public CameraBoardVM CameraBoard { get; set; }
        public PowerBoardVM PowerBoard { get; set; }
        public TortelioMiniBoardVM TortelioMiniBoard { get; set; }
        public IoBoardVM IoBoard { get; set; }
        public BodyCaseVM BodyCase { get; set; }
        public ComputeModuleVM ComputeModule { get; set; }
    }
    public class CameraBoardVM
    {
        public List<CameraBoardTestResultVM> CameraBoardTestResultList { get; set; }
    }
    public class PowerBoardVM
    {
        public List<PowerBoardTestResultVM> PowerBoardTestResultList { get; set; }
    }
    public class TortelioMiniBoardVM
    {
        public List<FfcMiniBoardTestResultVM> TortelioMiniBoardTestResultList { get; set; }
    }
    public class IoBoardVM
    {
        public List<ComponentTestResultVM> IoBoardTestResultList { get; set; }
    }
    public class BodyCaseVM
    {
        public List<ComponentTestResultVM> BodyCaseTestResultList { get; set; }
    }
    public class ComputeModuleVM
    {
        public List<ComponentTestResultVM> ComputeModuleTestResultList { get; set; }
    }
}
