/*
 * Reads one appSettings value, returning an empty string instead of null when the key is absent.
 */
using System.Configuration;

namespace Lib.Utils
{
    /// <summary>
    /// 配置文件读取
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// 读取appSettings中的值，没有时返回空串
        /// </summary>
        public static string GetAppSetting(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? "";
        }
    }
}
