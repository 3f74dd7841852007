/*
 * Template type built from a DeviceVM; the constructor stores nothing from it.
 */
using FensaTix.DomainObject.Device;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Utility.ViewModel;

namespace FensaTix.DomainObject.Tag
{
    public class TagTemplate
    {
        public TagTemplate(DeviceVM deviceVM)
        {
        }
    }
}
