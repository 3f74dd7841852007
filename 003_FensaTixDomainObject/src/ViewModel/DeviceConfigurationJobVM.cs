/*
 * Carries one device configuration job: the device it targets, by Serial and ChipSerial, a key
 * paired with an untyped value, and the job's Guid and integer status.
 */
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class DeviceConfigurationJobVM
    {
        public int Source { get; set; }
        public string Serial { get; set; }
        public string ChipSerial { get; set; }
        public string ConfigKey { get; set; }
        /// <summary>
        /// Typed as object, so any value fits here, and a reader must inspect or cast it before
        /// use.
        /// </summary>
        public object ConfigValue { get; set; }
        public Guid JobId { get; set; }
        public int JobStatus { get; set; }
    }
}
