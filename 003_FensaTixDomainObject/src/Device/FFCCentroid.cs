/*
 * An edge device for serials starting with 19J, which the edge device factory builds from the
 * serial alone; its camera record is looked up lazily by CompanySerial.
 */
using System.Linq;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Repository;
using FensaTix.Utility;
using FFCamera = FensaTix.Database.RetailCamControlPanel.Ffcameras;

namespace FensaTix.DomainObject.Device
{
    public class FFCCentroid : EdgeDevice
    {
        public string DeviceType { get => "FFCCentroid"; }

        private FfcameraRepository ffcameraRepository;
        private FFCamera ffcamera;
        /// <summary>
        /// Queries the camera repository only while nothing is cached and Serial is non-empty; the
        /// CompanySerial comparison is exact and case-sensitive, unlike the factory's prefix test.
        /// </summary>
        private FFCamera Ffcamera
        {
            get
            {
                if (ffcamera == null && Serial.IsNotNullOrEmpty())
                {
                    if (ffcameraRepository == null)
                        ffcameraRepository = new FfcameraRepository();
                    ffcamera = ffcameraRepository.GetAll().FirstOrDefault(item => item.CompanySerial.IsNotNullOrEmpty() && item.CompanySerial == Serial);
                }
                return ffcamera;
            }
        }

        public FFCCentroid(DeviceVM deviceVM) : base(deviceVM) { }

        public FFCCentroid(string serial) : base(serial)
        {
            Init();
        }

        internal FFCCentroid(FFCamera ffcamera)
        {
            this.ffcamera = ffcamera;
            Init();
        }

        /// <summary>
        /// Copies the record's Ip to PublicIP and its Serial to ChipSerial; without a record these
        /// stay unset.
        /// </summary>
        private void Init()
        {
            if (Ffcamera != null)
            {
                Serial = ffcamera.CompanySerial;
                PublicIP = ffcamera.Ip;
                ChipSerial = ffcamera.Serial;
            }
        }
    }
}
