/*
 * An IoT device backed by an ESL tag record, found by exact Serial, that is bound to an edge
 * device by writing that device's ChipSerial into the tag's CounterSerial and upserting the tag.
 */
using System.Linq;
using FensaTix.DomainObject.ViewModel;
using FensaTix.FFCEnum;
using FensaTix.Repository;
using FensaTix.Utility;
using EslTag = FensaTix.Database.RetailCamControlPanel.EslTags;

namespace FensaTix.DomainObject.Device
{
    public class ElectronicShelfLabel : IoTDevice
    {
        private readonly EslTagsRepository eslRepository;
        private readonly EslTag eslTag;

        public string CounterSerial { get; private set; }
        public string DeviceType { get => "ElectronicShelfLabel"; }

        /// <summary>
        /// This constructor loads no tag and leaves the repository unset, so BindToEdgeDevice does
        /// nothing on such an instance.
        /// </summary>
        public ElectronicShelfLabel(DeviceVM deviceVM) : base(deviceVM) { }

        public ElectronicShelfLabel(string serial) : base(serial)
        {
            eslRepository = new EslTagsRepository();
            eslTag = eslRepository.GetAll().FirstOrDefault(item => item.Serial.IsNotNullOrEmpty() && item.Serial == serial);
            // With no matching tag, ChipSerial and CounterSerial stay unset and later binding does
            // nothing.
            if (eslTag != null)
            {
                ChipSerial = eslTag.ChipSerial;
                CounterSerial = eslTag.CounterSerial;
            }
        }

        public override void BindToEdgeDevice(EdgeDevice edgeDevice)
        {
            if (eslTag != null)
            {
                eslTag.CounterSerial = edgeDevice.ChipSerial;
                eslRepository.Upsert(eslTag);
            }
        }
    }
}
