/*
 * Reads the machine's cryptography GUID from the 64-bit view of the local-machine registry, and
 * writes any object to a file as XML, creating any missing parent folders first.
 */
using System.IO;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace Alretec.License.Common
{
    public static class LicenseUtils
    {
        public static string GetMachineGuid()
        {
            using (var hive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            using (var key = hive.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography"))
            {
                return (string)key.GetValue("MachineGuid");
            }
        }

        public static void SerializeObject(object obj, string path)
        {
            // GetFullPath lets a bare file name yield the current directory rather than an empty
            // folder name.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (var writer = new StreamWriter(path))
            {
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
            }
        }
    }
}
