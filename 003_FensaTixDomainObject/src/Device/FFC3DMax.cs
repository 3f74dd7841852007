/*
 * An edge device filled from a camera record whose CompanySerial equals the device Serial; the
 * record's CompanySerial, Ip and Serial become Serial, PublicIP and ChipSerial.
 */
using System.Linq;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Repository;
using FensaTix.Utility;
using FFCamera = FensaTix.Database.RetailCamControlPanel.Ffcameras;

namespace FensaTix.DomainObject.Device
{
    public class FFC3DMax : EdgeDevice
    {
        public string DeviceType { get => "FFC3DMax"; }

        private FfcameraRepository ffcameraRepository;
        private FFCamera ffcamera;
        /// <summary>
        /// Queries only while no record is cached and Serial is non-empty, so a record passed to
        /// the internal constructor is returned without a query; a miss leaves the field null and
        /// the next read queries again.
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

        public FFC3DMax(DeviceVM deviceVM) : base(deviceVM) { }

        public FFC3DMax(string serial) : base(serial)
        {
            Init();
        }

        internal FFC3DMax(FFCamera ffcamera)
        {
            this.ffcamera = ffcamera;
            Init();
        }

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
