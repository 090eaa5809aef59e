/*
 * Defines the one -o option: the path for the stats XML, which defaults to a relative path under
 * Files.
 */
using CommandLine;

namespace Alretec.License.MachineKeyTool
{
    class CommandlineOptions
    {
        [Option('o', Required = false, HelpText = "Path to generate the machine stats file to.", Default = "Files\\MachineStats.xml")]
        public string MachineStatsXmlOutputPath { get; set; }
    }
}
