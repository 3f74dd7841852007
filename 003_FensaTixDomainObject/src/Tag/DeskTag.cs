/*
 * Tag type whose constructor takes a TagVM but keeps nothing from it.
 */
using FensaTix.DomainObject.Device;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Utility.ViewModel;

namespace FensaTix.DomainObject.Tag
{
    public class DeskTag
    {
        public DeskTag(TagVM tagVM)
        {
        }
    }
}
