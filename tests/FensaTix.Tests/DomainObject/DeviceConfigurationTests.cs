/*
 * Tests device configurations that DeviceConfigurationFactory builds from a device, a key and an
 * optional value. SaveConfigurationValue takes a JSON array string. GetConfigurationValue returns
 * an object whose type depends on the key. The success and failure hooks change the camera's
 * remote access row. xUnit creates a new instance for each test, so every test gets its own
 * serial, camera row and device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.DomainObject.Device;
using FensaTix.DomainObject.Device.Configuration.Factory;
using FensaTix.DomainObject.Device.Factory;
using FensaTix.Repository.RetailCamControlPanel;
using Xunit;

namespace FensaTix.Tests.DomainObject
{
    /// <summary>
    /// Device configurations from DeviceConfigurationFactory on a stored camera: the values they save
    /// on the camera and its bandwidth rows, the values they read, and the remote-access hooks.
    /// </summary>
    public class DeviceConfigurationTests
    {
        /// <summary>
        /// The stored camera added in the constructor is what lets DeviceFactory resolve this
        /// serial. DeviceFactoryTests shows that the same prefix with no stored camera throws
        /// NotFoundException.
        /// </summary>
        readonly string _serial = "15F" + Guid.NewGuid().ToString("N").Substring(0, 10);
        readonly Device _device;

        public DeviceConfigurationTests()
        {
            TestEnvironment.UseShippedConfig();
            using (var db = new RetailCamControlPanelContext())
            {
                db.Database.EnsureCreated();
                db.Ffcameras.Add(new Ffcameras { CompanySerial = _serial, Serial = "chip-" + _serial, CounterCameraType = "3DMax", IsWifiDisabled = true });
                db.SaveChanges();
            }
            // This comes after SaveChanges because the factory looks up the stored camera.
            _device = DeviceFactory.CreateInstance(_serial);
        }

        /// <summary>
        /// A fresh configuration is built for every read, so a read never reuses the instance that
        /// saved. The value is handed to the factory for keys whose read takes one.
        /// </summary>
        object Read(string key, string value = null) => DeviceConfigurationFactory.CreateInstance(_device, key, value).GetConfigurationValue();

        [Fact]
        public void SavedValuesAreReadBack_ABandwidthSaveReplacesTheStoredWindows_AndTheWifiFlagsAreRead()
        {
            DeviceConfigurationFactory.CreateInstance(_device, "raspicam.privacymode").SaveConfigurationValue("[{\"LiveviewPrivacy\":1}]");
            DeviceConfigurationFactory.CreateInstance(_device, "wificounting.isssidvisible").SaveConfigurationValue("[{\"IsSSIDVisible\":1}]");
            // The key has spaces around it and capitals, while the read below uses
            // "network.bandwidth". Both reach the same stored windows, so the factory matches keys
            // after trimming and regardless of case.
            var bandwidth = DeviceConfigurationFactory.CreateInstance(_device, " Network.Bandwidth ");
            bandwidth.SaveConfigurationValue("[{\"DownloadBandwidthLimit\":10,\"UploadBandwidthLimit\":5,\"StartDatetime\":\"2024-05-06 08:00\",\"EndDatetime\":\"2024-05-06 12:00\"}," +
                                             "{\"DownloadBandwidthLimit\":20,\"UploadBandwidthLimit\":6,\"StartDatetime\":\"2024-05-06 12:00\",\"EndDatetime\":\"2024-05-06 18:00\"}]");
            // The second save replaces both windows from the first; only its 30/7 window remains,
            // which is why Single() succeeds below.
            bandwidth.SaveConfigurationValue("[{\"DownloadBandwidthLimit\":30,\"UploadBandwidthLimit\":7,\"StartDatetime\":\"2024-05-07 09:00\",\"EndDatetime\":\"2024-05-07 17:00\"}]");

            Assert.Equal(1, Read("raspicam.privacymode"));
            Assert.Equal(1, Read("wificounting.isssidvisible"));
            // The windows come back as DeviceBandwidths rows, with the limits as doubles and the
            // "yyyy-MM-dd HH:mm" strings parsed to DateTime.
            var window = ((IEnumerable<DeviceBandwidths>)Read("network.bandwidth")).Single();
            Assert.Equal((30d, 7d, new DateTime(2024, 5, 7, 9, 0, 0), new DateTime(2024, 5, 7, 17, 0, 0)), (window.DownloadSpeed, window.UploadSpeed, window.StartDateTime, window.EndDateTime));
            // These reads are given a value: Wificounting 1 reads as true and Wifimodule 0 reads
            // as false.
            Assert.Equal(true, Read("wificounting.wificounting", "[{\"Wificounting\":1}]"));
            Assert.Equal(false, Read("wificounting.wifimodule", "[{\"Wifimodule\":0}]"));
        }

        [Fact]
        public void RemoteAccess_SuccessStampsTheStart_FailureClearsTheUrlAndDisables()
        {
            var repository = new RCCP_RemoteAccessDetailRepository();
            // The row the hooks update starts enabled, with a URL and no connection start time.
            repository.Create(new RemoteAccessDetails { CompanySerial = _serial, IsRemoteAccessEnabled = true, RemoteAccessUrl = "https://remote.example/" + _serial });
            // One second of slack, so the start stamp, taken from the UTC clock, falls inside the
            // asserted range.
            var before = DateTime.UtcNow.AddSeconds(-1);

            // Success stamps RemoteAccessConnectionStartDateTime and keeps access enabled. A new
            // repository instance then reads the stored row.
            DeviceConfigurationFactory.CreateInstance(_device, "remoteaccess.goteleport").OnConfigurationAppliedSuccess();
            var started = new RCCP_RemoteAccessDetailRepository().GetOneByCompanySerial(_serial);
            Assert.InRange(started.RemoteAccessConnectionStartDateTime.Value, before, DateTime.UtcNow.AddSeconds(1));
            Assert.True(started.IsRemoteAccessEnabled);

            // A failed teleport keeps the URL; a failed reverse proxy clears it too.
            DeviceConfigurationFactory.CreateInstance(_device, "remoteaccess.goteleport").OnConfigurationAppliedFail();
            var stopped = new RCCP_RemoteAccessDetailRepository().GetOneByCompanySerial(_serial);
            Assert.Equal(("https://remote.example/" + _serial, null, false), (stopped.RemoteAccessUrl, stopped.RemoteAccessConnectionStartDateTime, stopped.IsRemoteAccessEnabled));

            // Upsert puts back an enabled row that has both a URL and a start time, so the
            // reverse-proxy failure has values to clear.
            repository.Upsert(new RemoteAccessDetails { CompanySerial = _serial, IsRemoteAccessEnabled = true, RemoteAccessUrl = "https://remote.example/" + _serial, RemoteAccessConnectionStartDateTime = before });
            DeviceConfigurationFactory.CreateInstance(_device, "remoteaccess.fastreverseproxy").OnConfigurationAppliedFail();
            // For this key, the configuration read returns the RemoteAccessDetails row itself.
            var failed = (RemoteAccessDetails)Read("remoteaccess.fastreverseproxy");
            Assert.Equal((null, null, false), (failed.RemoteAccessUrl, failed.RemoteAccessConnectionStartDateTime, failed.IsRemoteAccessEnabled));
        }
    }
}
