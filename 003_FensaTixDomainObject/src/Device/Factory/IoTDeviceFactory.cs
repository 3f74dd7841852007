/*
 * Recognises IoT device serials by a case-insensitive prefix and builds the matching class; the
 * only prefix, 000038, maps to ElectronicShelfLabel, which then loads its tag record. Any serial
 * the map does not cover ends in NotFoundException.
 */
using System.Collections.Generic;
using System.Linq;
using FensaTix.FFCEnum;
using FensaTix.IxviTo;
using FensaTix.Repository;
using FensaTix.Utility;
using FFCamera = FensaTix.Database.RetailCamControlPanel.Ffcameras;

namespace FensaTix.DomainObject.Device.Factory
{
    public static class IoTDeviceFactory
    {
        private static FfcameraRepository ffCameraRepository = new FfcameraRepository();
        private static readonly Dictionary<DeviceType, string> SerialStartingPattern = new Dictionary<DeviceType, string>
        {
            {DeviceType.ElectronicShelfLabel, "000038"}
        };

        /// <summary>
        /// Example: 00003812 starts with 000038, resolves to ElectronicShelfLabel and returns a new
        /// ElectronicShelfLabel for that serial.
        /// </summary>
        public static IoTDevice CreateInstance(string serial)
        {
            DeviceType deviceType = GetDeviceTypeBySerial(serial);
            switch (deviceType)
            {
                case DeviceType.ElectronicShelfLabel:
                    return new ElectronicShelfLabel(serial);
            }
            throw new NotFoundException("Device with serial " + serial);
        }

        private static FFCamera GetFfcameraBySerial(string serial)
        {
            return ffCameraRepository.GetAll().FirstOrDefault(item => item.CompanySerial != null && item.CompanySerial == serial);
        }

        public static bool IsIoTDevice(string serial)
        {
            return GetSerialPattern(serial).IsNotNullOrEmpty();
        }

        /// <summary>
        /// Lowers both sides before the prefix test, so the serial must not be null; a serial with
        /// no matching prefix yields null, and IsIoTDevice returns false.
        /// </summary>
        private static string GetSerialPattern(string serial)
        {
            return SerialStartingPattern
                .Values
                .FirstOrDefault(value => serial.ToLower().StartsWith(value.ToLower()));
        }

        private static DeviceType GetDeviceTypeBySerial(string serial)
        {
            return SerialStartingPattern
                .FirstOrDefault(item => item.Value == GetSerialPattern(serial))
                .Key;
        }
    }
}
