/*
 * Starts real processes to check ExecProg. A copy of sleep under a unique name is found and killed
 * by that name. OpenProgram waits, returns null or throws depending on its flags.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class ExecProgTests
    {
        [Fact]
        public void StartsFindsAndKillsAProgramByItsName()
        {
            string name = "u16s" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string exe = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name);
            // The unique name makes the by-name lookup match only this process.
            System.IO.File.Copy("/bin/sleep", exe);
            Process proc = ExecProg.OpenProgram(exe, "30", ProcessWindowStyle.Hidden, true);
            Assert.False(proc.HasExited);
            Assert.Single(ExecProg.GetProcessesByName(name));
            Assert.True(ExecProg.KillProgram(name));
            Assert.True(proc.WaitForExit(5000));
            Assert.Empty(ExecProg.GetProcessesByName(name));
            // An empty name returns null rather than an empty array.
            Assert.Null(ExecProg.GetProcessesByName(""));
        }

        [Fact]
        public void OpenProgramWaitsOrReportsFailure()
        {
            Process proc = ExecProg.OpenProgram("/bin/true", "", ProcessWindowStyle.Normal, true, true, 5000);
            Assert.True(proc.HasExited);
            Assert.Null(ExecProg.OpenProgram("", ""));
            // With false a missing program yields null, while the default call throws.
            Assert.Null(ExecProg.OpenProgram("/no/such/prog", "", ProcessWindowStyle.Normal, false));
            Assert.Throws<Exception>(() => ExecProg.OpenProgram("/no/such/prog"));
            // A null process counts as already killed.
            Assert.True(ExecProg.KillProgram((Process)null));
        }
    }
}
