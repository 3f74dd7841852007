/*
 * One support detail for a device on a server: the detail type and device type are int codes, and
 * the value is a string.
 */
using System;

namespace FensaTix.Database.SupportPortal;

public class DeviceSupportDetails
{
    public long Id { get; set; }

    public string ServerGuid { get; set; }

    public string DeviceSerial { get; set; }

    public int IotDeviceType { get; set; }

    public int SupportDetailsType { get; set; }

    public string SupportDetailsValue { get; set; }

    public DateTime CreateDateTime { get; set; }
}
