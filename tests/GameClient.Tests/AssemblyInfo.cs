using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

// The engine stand-in is one process-wide world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameClient.Tests
{
    static class FreshDevice
    {
        // Each run is a fresh device: its own persistent data folder (PlayerPrefs, downloaded bundles), none left from earlier runs.
        [ModuleInitializer]
        internal static void Init()
        {
            string dir = Directory.CreateTempSubdirectory("gameclient-tests-").FullName;
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dir);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Directory.Delete(dir, true);
        }
    }
}
