/*
 * Plain data shapes for service registry entries. ServiceDiscoveryVM holds one entry with its ID,
 * service name, tags, address, port, weights and datacenter, plus database details in DBViewModel.
 * ServiceVM wraps one such entry, and ServiceDiscoveryPayloadVM carries a reduced set of the same
 * fields with Name in place of Service.
 */
using System;
using System.Collections.Generic;

namespace Service.ViewModel
{
    public class ServiceDiscoveryVM
    {
        public string ID { get; set; }
        public string Service { get; set; }
        public List<object> Tags { get; set; }
        /// <summary>
        /// Meta and Weights are typed as object, so their JSON shape is not fixed by these classes.
        /// </summary>
        public object Meta { get; set; }
        public long Port { get; set; }
        public string Address { get; set; }
        public object Weights { get; set; }
        public bool EnableTagOverride { get; set; }
        public string ContentHash { get; set; }
        public string Datacenter { get; set; }
        public DBViewModel DBDetails { get; set; }
    }
    public class ServiceVM
    {
        public ServiceDiscoveryVM serviceDiscovery { get; set; }
    }

    public class ServiceDiscoveryPayloadVM
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public List<object> Tags { get; set; }
        public string Address { get; set; }
        public long Port { get; set; }
        public bool EnableTagOverride { get; set; }
    }

    public class MetaViewModel
    {
        public string Key { get; set; }
        public string DB { get; set; }
        public string Metadata { get; set; }
    }

    public class DBViewModel
    {
        public string Name { get; set; }
        public int DBProviderType { get; set; }
        public string DataSource { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public Int64 MaxPoolSize { get; set; }
        public bool IsEnabled { get; set; }
        public bool IsEnabledInDevExpress { get; set; }
        public string InitialCatalog { get; set; }
        public string Metadata { get; set; }
    }
}
