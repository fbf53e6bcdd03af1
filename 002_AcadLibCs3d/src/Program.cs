/*
 * Opens or creates a per-user registry key whose name is a fixed path followed by the executing
 * assembly's version string.
 */
using System;
using System.Reflection;

namespace AcadLibCs3d
{
    static class Program
    {
        #region Regkey
        const string gRegKey = @"Software\LibCs3d";
        public static string GetVersionStr()
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            var versioninfo = myAssembly.GetName().Version;
            return versioninfo.ToString();
        }
        public static Microsoft.Win32.RegistryKey GetRegKey()
        {
            string key = gRegKey + GetVersionStr();
            return Microsoft.Win32.Registry.CurrentUser.CreateSubKey(key);
        }
        #endregion
    }
}
