// Stand-in for the registry helpers of the maker's libraries: only the members that src/Main.cs
// calls. The values are written for real through Microsoft.Win32.Registry.
using Microsoft.Win32;

namespace AlnoZa.Utils
{
    public static class Programs
    {
        public enum ID
        {
            FreeStudio
        }

        /// <summary>
        /// The program's registry key under Software.
        /// </summary>
        public static string GetRegKey(ID id)
        {
            return @"Software\" + id;
        }
    }

    public static class Regedit
    {
        /// <summary>
        /// Writes the value under the key of the local machine, or else of the current user.
        /// </summary>
        public static void WriteValue(bool localMachine, string key, string name, object value)
        {
            using (RegistryKey regKey = (localMachine ? Registry.LocalMachine : Registry.CurrentUser).CreateSubKey(key))
                regKey.SetValue(name, value);
        }
    }
}
