/*
 * Ties a camera line setting to an area, with an IsInLine flag and a soft-delete flag, and holds
 * references to both the area and the line.
 */
namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class AreaConfigurationSettings
    {
        public long Id { get; set; }
        public long CameraLineId { get; set; }
        public long AreaId { get; set; }
        public bool IsInLine { get; set; }
        public bool IsDeleted { get; set; }

        public virtual Ffareas Area { get; set; }
        public virtual CameraLineSettings CameraLine { get; set; }
    }
}
