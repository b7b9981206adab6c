/*
 * Gives each test run a data folder of its own. The static constructor creates a fresh temp
 * directory and sets XDG_CONFIG_HOME to it before the first DataPath read. Parallel tests are
 * disabled because they share one log.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeneratorZD.Tests
{
    /// <summary>Gives the tests a data folder (settings and log) of their own.</summary>
    static class TestEnv
    {
        public static readonly string ConfigHome = Path.Combine(Path.GetTempPath(), "GeneratorZD.Tests." + Guid.NewGuid().ToString("N"));

        static TestEnv()
        {
            Directory.CreateDirectory(ConfigHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
        }

        public static string DataPath
        {
            get { return DataInterface.GetUserDataPath(); }
        }
    }
}
