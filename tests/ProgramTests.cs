/*
 * Runs the tool's entry point in the same process with console output captured, then checks the
 * written XML against a registry GUID set up beforehand and the running machine's figures.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Alretec.License.MachineKeyTool;
using Microsoft.Win32;
using Xunit;

public class ProgramTests
{
    static string Run(params string[] args)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        typeof(MachineStatsUtils).Assembly.EntryPoint.Invoke(null, new object[] { args });
        return output.ToString();
    }

    /// <summary>
    /// Each call gives a path inside a fresh folder that does not exist yet, so the tool must
    /// create it.
    /// </summary>
    static string NewPath() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "stats.xml");

    [Fact]
    public void WritesTheMachineStatsIntoANewFolder()
    {
        var guid = Guid.NewGuid().ToString();
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Cryptography").SetValue("MachineGuid", guid);
        var path = NewPath();

        Assert.Contains(guid, Run("-o", path));

        var stats = XElement.Load(path);
        Assert.Equal(guid, (string)stats.Element("MachineGuid"));
        Assert.Equal(Environment.ProcessorCount, (int)stats.Element("Cores"));
        Assert.True((ulong)stats.Element("MemoryInMegabytes") > 0);
        Assert.NotEmpty((string)stats.Element("OsInfo"));
    }

    [Fact]
    public void WritesNothingOnAnUnknownOption()
    {
        var path = NewPath();
        // An unknown option must stop any file being written, even with a valid -o after it.
        Run("-x", "-o", path);
        Assert.False(File.Exists(path));
    }
}
