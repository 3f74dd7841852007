/*
 * Builds a Device either from a view model, by its integer Type, or from a serial, by asking the
 * edge factory and then the IoT factory whether the serial's prefix is theirs. Edge devices are
 * checked first, so a serial matching both prefix sets becomes an edge device. Unknown types throw
 * InvalidTypeException and unknown serials throw NotFoundException.
 */
using System;
using FensaTix.FFCEnum;
using FensaTix.IxviTo;

namespace FensaTix.DomainObject.Device.Factory
{
    using ViewModel;

    public static class DeviceFactory
    {
        /// <summary>
        /// Only the Device, EdgeDevice, IoTDevice and FFC3DPro2 codes are mapped; any other Type
        /// value throws with the label Device Type.
        /// </summary>
        public static Device CreateInstance(DeviceVM deviceVM)
        {
            switch(deviceVM.Type)
            {
                case (int)DeviceType.Device:
                    return new Device(deviceVM);
                case (int)DeviceType.EdgeDevice:
                    return new EdgeDevice(deviceVM);
                case (int)DeviceType.IoTDevice:
                    return new IoTDevice(deviceVM);
                case (int)DeviceType.FFC3DPro2:
                    return new FFC3DPro2(deviceVM);
            }
            throw new InvalidTypeException("Device Type", deviceVM.Type.ToString());
        }

        public static Device CreateInstance(string serial)
        {
            DeviceType deviceType = GetDeviceBaseTypeBySerial(serial);
            switch (deviceType)
            {
                case DeviceType.EdgeDevice:
                    return EdgeDeviceFactory.CreateInstance(serial);
                case DeviceType.IoTDevice:
                    return IoTDeviceFactory.CreateInstance(serial);
                default:
                    throw new NotFoundException(ConstructDeviceNotFoundMessage(serial));
            }
        }

        /// <summary>
        /// Throws rather than returning a default when neither prefix set matches, so callers never
        /// receive an unknown base type.
        /// </summary>
        public static DeviceType GetDeviceBaseTypeBySerial(string serial)
        {
            if (EdgeDeviceFactory.IsEdgeDevice(serial))
                return DeviceType.EdgeDevice;
            if (IoTDeviceFactory.IsIoTDevice(serial))
                return DeviceType.IoTDevice;
            throw new NotFoundException(ConstructDeviceNotFoundMessage(serial));
        }

        private static string ConstructDeviceNotFoundMessage(string serial)
        {
            return $"Device with serial {serial}";
        }
    }
}
