using System.IO;
using Xunit;

namespace Tests.NX
{
    public class StartTests
    {
        [Theory]
        [InlineData("GARTERIA_NX", "-startup")]
        [InlineData("my_nxpptu", "-startup")]
        [InlineData("Garteria", "")]
        public void InTheSuitesOwnHostClearsTheLogAndInitialisesNX(string hostName, string startup)
        {
            using (var nx = new NXHost())
            {
                nx.Write("tmp/MELNOTORLog.txt", "an old run\n");

                string output = nx.Run(hostName, startup + " host/TestUdodll.dll");

                string log = File.ReadAllText(Path.Combine(nx.Temp, "MELNOTORLog.txt"));
                Assert.DoesNotContain("an old run", log);
                Assert.EndsWith("String=-It was needed-\n", log);
                Assert.EndsWith("err=0  False  False", File.ReadAllText(Path.Combine(nx.Root, "c:", "temp", "logbbb.txt")));
                Assert.DoesNotContain("UF_unload_library", output);
                Assert.Contains("unload option: Immediately", output);
            }
        }

        /// <summary>Without c:\temp only the log lines are lost.</summary>
        [Fact]
        public void WithoutCTempNXIsStillInitialised()
        {
            using (var nx = new NXHost())
            {
                // Removing c:/temp leaves logbbb.txt nowhere to go; MELNOTORLog.txt must still be
                // written.
                Directory.Delete(Path.Combine(nx.Root, "c:", "temp"));

                string output = nx.Run("GARTERIA", "-startup host/TestUdodll.dll");

                Assert.EndsWith("String=-It was needed-\n", File.ReadAllText(Path.Combine(nx.Temp, "MELNOTORLog.txt")));
                Assert.Contains("unload option: Immediately", output);
            }
        }

        /// <summary>Elsewhere the library asks NX to unload it, only inside NX's own ugraf.</summary>
        [Theory]
        [InlineData("ugraf", "-startup", true)]
        [InlineData("ugraf", "", true)]
        [InlineData("NXRunner", "-startup", false)]
        public void ElsewhereUnloadsItselfAndKeepsTheLog(string hostName, string startup, bool unloads)
        {
            using (var nx = new NXHost())
            {
                nx.Write("tmp/MELNOTORLog.txt", "an old run\n");

                string output = nx.Run(hostName, startup + " host/TestUdodll.dll");

                Assert.StartsWith("an old run\n", File.ReadAllText(Path.Combine(nx.Temp, "MELNOTORLog.txt")));
                // The unload message names the DLL by its path in nx.Host.
                Assert.Equal(unloads, output.Contains("UF_unload_library: " + Path.Combine(nx.Host, "TestUdodll.dll")));
                Assert.DoesNotContain("err=", File.ReadAllText(Path.Combine(nx.Root, "c:", "temp", "logbbb.txt")));
            }
        }
    }
}
