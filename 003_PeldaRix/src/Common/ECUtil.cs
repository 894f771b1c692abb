/*
 * Encrypts strings with DES to Base64 and decrypts them back, and reads machine identifiers
 * through WMI. GetEncryptStr and GetDEncrypt share one fixed key and IV, so each can only undo the
 * other's output. RegUtil uses this pairing for its local registration file. GetDeviceIDS and
 * GetCPUID both read physical-media serial numbers and the system product UUID, and cache the
 * result in static fields for the life of the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Management;

namespace PeldaRix.Common
{
    /// <summary>
    /// 加密解密帮助类
    /// </summary>
    internal sealed class ECUtil
    {
        /// <summary>
        /// DES needs an 8-byte key and an 8-byte IV. Both strings are converted with UTF-8, so each
        /// must encode to exactly 8 bytes, or CreateEncryptor/CreateDecryptor throws.
        /// </summary>
        private const string ekey = @"KEY_HERE";
        private const string eiv = @"IV__HERE";

        #region 加密
        /// <summary>
        /// 加密方法
        /// </summary>
        /// <param name="encryptString">待加密的明文</param>
        /// <returns>返回加密后的密文</returns>
        internal static string GetEncryptStr(string encryptString)
        {
            try
            {

                byte[] btKey = Encoding.UTF8.GetBytes(ekey);
                byte[] btIV = Encoding.UTF8.GetBytes(eiv);
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();

                // Data flows StreamWriter -> CryptoStream -> MemoryStream. sw.Flush must run
                // before FlushFinalBlock so that all text reaches the cipher before the last block
                // is padded.
                CryptoStream cryptoStream = new CryptoStream(ms, des.CreateEncryptor(btKey, btIV), CryptoStreamMode.Write);
                // StreamWriter defaults to UTF-8 without a BOM, which matches the UTF-8 reader in
                // GetDEncrypt.
                StreamWriter sw = new StreamWriter(cryptoStream);
                sw.Write(encryptString);
                sw.Flush();
                cryptoStream.FlushFinalBlock();
                ms.Flush();
                sw.Close();
                ms.Flush();
                // MemoryStream.ToArray still works after sw.Close has closed the chain of streams.
                return Convert.ToBase64String(ms.ToArray());
            }
            catch (System.Exception ex)
            {
                // The exception is rethrown, so callers must handle failures themselves; nothing
                // is logged here.
                throw (ex);
            }
        }
        #endregion
        #region 解密
        /// <summary>
        /// 解密方法
        /// </summary>
        /// <param name="encryptedString">待解密的密文</param>
        /// <returns>返回解密后的明文</returns>
        internal static string GetDEncrypt(string encryptedString)
        {
            string strReturn = "";
            try
            {
                // Non-Base64 input throws FormatException. A wrong key or altered ciphertext
                // typically fails at padding removal with a CryptographicException. Both propagate
                // to the caller.
                MemoryStream ms = new MemoryStream(Convert.FromBase64String(encryptedString));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] btKey = Encoding.UTF8.GetBytes(ekey);
                byte[] btIV = Encoding.UTF8.GetBytes(eiv);
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(btKey, btIV), CryptoStreamMode.Read);
                StreamReader sr = new StreamReader(cs, Encoding.UTF8);
                strReturn = sr.ReadToEnd();
                sr.Close();
                cs.Close();
                ms.Close();

            }
            catch (System.Exception ex)
            {
                throw (ex);
            }
            return strReturn; ;
        }
        #endregion


        /// <summary>
        /// An empty value means "not computed yet". If both WMI queries return nothing, it stays
        /// empty and the queries run again on the next call.
        /// </summary>
        static string cpuid = "";

        static List<string> _hids = null;
        /// <summary>
        /// Returns every non-null physical-media serial (lowercased and trimmed), followed by each
        /// product UUID (lowercased). The first result is cached, and the same list instance is
        /// returned on later calls.
        /// </summary>
        internal static List<string> GetDeviceIDS()
        {
            if (_hids!=null)
            {
                return _hids;
            }

            List<string> hWmis = new List<string>();

            ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
            foreach (ManagementObject mo_Id in mos.Get())
            {
                
                if (mo_Id["SerialNumber"] != null)
                {
                    hWmis.Add(mo_Id["SerialNumber"].ToString().ToLower().Trim());
                }
            }
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(new SelectQuery("select * from Win32_ComputerSystemProduct")))
            {
                foreach (var item in searcher.Get())
                {
                    hWmis.Add(item["UUID"].ToString().ToLower());
                }
            }
            _hids = hWmis;
            return hWmis;
        }


        /// <summary>
        /// 获取设备标识
        /// </summary>
        /// <returns></returns>
        internal static string GetCPUID()
        {
            string cpuinfo = "";
            if (string.IsNullOrEmpty(cpuid))
            {
               
                //获取第一个硬盘序列号
                if (cpuinfo == "")
                {
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                    foreach (ManagementObject mojue in searcher.Get())
                    {
                        if (mojue["SerialNumber"] != null)
                        {
                            cpuinfo = mojue["SerialNumber"].ToString().Trim();
                        }
                        // The break is outside the null check, so only the first media entry is
                        // examined, even when its serial is null.
                        break;
                    }
                }
                if (cpuinfo == "")
                {
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(new SelectQuery("select * from Win32_ComputerSystemProduct")))
                    {
                        foreach (var item in searcher.Get())
                        {
                            using (item)
                            {
                                cpuinfo = item["UUID"].ToString();
                                break;
                            }
                        }
                    }
                }
                cpuid = cpuinfo;
            }
            else
            {
                cpuinfo = cpuid;
            }
            return cpuinfo;
        }

    }
}
