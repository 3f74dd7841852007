/*
 * Wraps an electronic shelf label as an ITag. The constructor builds a DeviceVM holding only the
 * tag's company serial and passes it to ElectronicShelfLabel. TagTemplate stays unset, and
 * GetEslModelSize returns a zero-by-zero Size.
 */
using FensaTix.DomainObject.Device;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Utility.ViewModel;
using System.Drawing;

namespace FensaTix.DomainObject.Tag
{
    public class PriceTag : ITag
    {
        public ElectronicShelfLabel EslObj { get; set; }
        public TagTemplate TagTemplate { get; set; }

        public PriceTag(TagVM tagVM)
        {
            DeviceVM deviceVM = new DeviceVM
            {
                Serial = tagVM.CompanySerial
            };

            this.EslObj = new ElectronicShelfLabel(deviceVM);
        }

        private Size GetEslModelSize()
        {
            return new Size();
        }
    }
}
