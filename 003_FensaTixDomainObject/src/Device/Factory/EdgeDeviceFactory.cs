/*
 * Recognises edge device serials by a case-insensitive prefix and builds the matching device
 * class. The 3D Max and 3D Pro2 share the prefix 15F, so the prefix only selects the camera branch
 * and the record's CounterCameraType chooses the class; the Centroid prefix 19J needs no lookup.
 * The camera repository is created once and shared by every call.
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
    public static class EdgeDeviceFactory
    {
        private static FfcameraRepository ffCameraRepository = new FfcameraRepository();
        /// <summary>
        /// Prefixes per device type; values repeat, so a reverse lookup by prefix returns the first
        /// matching entry.
        /// </summary>
        private static readonly Dictionary<DeviceType, string> SerialStartingPattern = new Dictionary<DeviceType, string>
        {
            {DeviceType.CentroidDevice, "19J"},
            {DeviceType.FFC3DMax, "15F"},
            {DeviceType.FFC3DPro2, "15F"}
        };

        public static EdgeDevice CreateInstance(string serial)
        {
            DeviceType deviceType = GetDeviceTypeBySerial(serial);
            switch (deviceType)
            {
                // Example: 15F0001 matches 15F and lands here whichever of the two types is
                // returned; a record whose CompanySerial is exactly 15F0001 with type 3DMax2
                // yields FFC3DPro2, and a missing record or any other type value falls through to
                // the NotFound throw.
                case DeviceType.FFC3DMax:
                case DeviceType.FFC3DPro2:
                    var ffcamera = GetFfcameraBySerial(serial);
                    if (ffcamera != null)
                    {
                        switch (ffcamera.CounterCameraType)
                        {
                            case "3DMax":
                                return new FFC3DMax(ffcamera);
                            case "3DMax2":
                                return new FFC3DPro2(ffcamera);
                        }
                    }
                    break;
                case DeviceType.CentroidDevice:
                    return new FFCCentroid(serial);
            }
            throw new NotFoundException("Device with serial " + serial);
        }

        private static FFCamera GetFfcameraBySerial(string serial)
        {
            return ffCameraRepository.GetAll().FirstOrDefault(item => item.CompanySerial != null && item.CompanySerial == serial);
        }

        public static bool IsEdgeDevice(string serial)
        {
            return GetSerialPattern(serial).IsNotNullOrEmpty();
        }

        /// <summary>
        /// The serial must not be null, since it is lowered before comparing; with no match the
        /// result is null, which IsEdgeDevice reads as false.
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
