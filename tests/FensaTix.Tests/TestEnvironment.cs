using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FensaTix.Tests
{
    /// <summary>
    /// The code reads <current directory>/RetailCamModulesConfig/Config.json when KubernetesEnv is true;
    /// the test output folder holds a copy of the root Config.json.
    /// </summary>
    public static class TestEnvironment
    {
        public static void UseShippedConfig()
        {
            Environment.SetEnvironmentVariable("KubernetesEnv", "true");
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        }

        /// <summary>Runs the action with the current directory at a folder whose Config.json is the given text.</summary>
        public static void WithConfig(string configJson, System.Action action)
        {
            Environment.SetEnvironmentVariable("KubernetesEnv", "true");
            var folder = Path.Combine(Path.GetTempPath(), "fensatix-config-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "RetailCamModulesConfig"));
            File.WriteAllText(Path.Combine(folder, "RetailCamModulesConfig", "Config.json"), configJson);
            Directory.SetCurrentDirectory(folder);
            try { action(); }
            finally
            {
                Directory.SetCurrentDirectory(AppContext.BaseDirectory);
                Directory.Delete(folder, true);
            }
        }
    }
}
