/*
 * Room placard tag made by TagFactory; its constructor keeps nothing from TagVM.
 */
using FensaTix.DomainObject.Device;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Utility.ViewModel;

namespace FensaTix.DomainObject.Tag
{
    public class RoomTag
    {
        public RoomTag(TagVM tagVM)
        {
        }
    }
}
