/*
 * Holds one machine's identity and hardware figures as settable properties; ToString puts each on
 * its own line, after a leading newline.
 */
namespace Alretec.License.Common
{
    public class MachineInfo
    {
        public string MachineGuid { get; set; }
        public string OsInfo { get; set; }
        public ulong MemoryInMegabytes { get; set; }
        public int Cores { get; set; }

        public override string ToString()
        {
            return $"\nMachineGuid: {MachineGuid}\nOsInfo: {OsInfo}\nMemoryInMegabytes: {MemoryInMegabytes}\nCores: {Cores}";
        }
    }
}
