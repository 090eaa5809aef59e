/*
 * Parses the command line and collects machine stats into a MachineInfo. It prints them, writes
 * them as XML to the chosen path, and then shows the file selected in Explorer.
 */
using System;
using System.Diagnostics;
using System.IO;
using CommandLine;
using Alretec.License.Common;

namespace Alretec.License.MachineKeyTool
{
    class Program
    {
        static void Main(string[] args)
        {
            // If parsing fails or help is requested, WithParsed does not run, so nothing is
            // gathered or written.
            Parser.Default.ParseArguments<CommandlineOptions>(args)
                .WithParsed(GenerateMachineStatsFile);
        }

        private static void GenerateMachineStatsFile(CommandlineOptions options)
        {
            var machineInfo = new MachineInfo
            {
                MachineGuid = MachineStatsUtils.GetMachineGuid(),
                OsInfo = MachineStatsUtils.GetWindowsVersion(),
                MemoryInMegabytes = MachineStatsUtils.GetMachineMemoryInMegabytes(),
                Cores = MachineStatsUtils.GetMachineProcessorCount()
            };

            Console.WriteLine($"Machine Stats:=============={machineInfo}");
            // A relative option path resolves against the current working directory, not the
            // executable's folder.
            Console.WriteLine($"Writing stats to {Path.GetFullPath(options.MachineStatsXmlOutputPath)}");
            // The raw option path is serialized, so it resolves the same way as the printed full
            // path.
            LicenseUtils.SerializeObject(machineInfo, options.MachineStatsXmlOutputPath);
            Console.WriteLine("Done");
            // This runs only after serialization returns; if it throws, nothing opens. Explorer
            // receives the full path, as it does not resolve a relative one reliably.
            Process.Start("explorer.exe", $@"/select, ""{Path.GetFullPath(options.MachineStatsXmlOutputPath)}""");
        }
    }
}
