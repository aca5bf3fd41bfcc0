using System;
using System.IO;

namespace SysaLix.Definer
{
    /// <summary>
    /// Values kept across runs of the program.
    /// </summary>
    public static class StaticDefine
    {
        private static readonly string s_SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.txt");

        /// <summary>
        /// Run settings in the order "device index,integral time ms,integral times,mid value,soft
        /// trigger,black level", kept in a plain file beside the program.
        /// </summary>
        public static string Settings
        {
            get { return File.Exists(s_SettingsFile) ? File.ReadAllText(s_SettingsFile) : "0,100,1,True,True,0"; }
            set { File.WriteAllText(s_SettingsFile, value); }
        }
    }
}
