/*
 * Reads and writes keys of one INI file through the Win32 private-profile functions, with the file
 * path fixed when the object is built. Each call goes straight to the file, and nothing is cached
 * between calls.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace InstallSubject
{
    class IniFiles
    {
        /// <summary>
        /// Public, so the target file can be changed after construction.
        /// </summary>
        public string path;

        [DllImport("kernel32")]

        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]

        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        public IniFiles(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// 写INI文件。
        /// </summary>
        /// <param name="Section">INI 文件的Section。</param>
        /// <param name="Key">Section中的一个Key。</param>
        /// <param name="value">Key的值。</param>
        public void IniWritevalue(string Section, string Key, string value)
        {
            // WritePrivateProfileString creates the section and the key when they are absent and
            // overwrites an existing value.
            WritePrivateProfileString(Section, Key, value, this.path);
        }

        /// <summary>
        /// 读Ini文件。
        /// </summary>
        /// <param name="Section">INI 文件的Section。</param>
        /// <param name="Key">Section中的一个Key。</param>
        /// <returns>Key的值。</returns>
        public string IniReadvalue(string Section, string Key)
        {
            // With a size of 255, longer values are cut to 254 characters, and a missing section
            // or key gives the "" default.
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }
    }
}
