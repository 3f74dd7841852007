/*
 * Turns a counter health check record into a VerificationDevice through a VerificationDeviceVM; a
 * null record throws a plain Exception.
 */
using System;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.DomainObject.Device.Factory
{
    public static class VerificationDeviceFactory
    {
        public static VerificationDevice CreateInstance(CounterHealthChecks counterHealthCheck)
        {
            if (counterHealthCheck == null)
                throw new Exception("Failed to create VerificationDevice domain object");

            // The record's CompanySerial becomes Serial and its Serial becomes ChipSerial, the
            // same mapping the camera-backed edge devices use.
            VerificationDeviceVM deviceVM = new VerificationDeviceVM
            {
                Serial = counterHealthCheck.CompanySerial,
                ChipSerial = counterHealthCheck.Serial,
                CompanyId = counterHealthCheck.CompanyId,
                BranchId = counterHealthCheck.BranchId,
                CounterCameraType = counterHealthCheck.CounterCameraType,
                ServerGuid = counterHealthCheck.ServerGuid,
            };
            return new VerificationDevice(deviceVM);
        }
    }
}
