using System.ServiceModel;
using System;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using LogLib;
using DBLib;
using AutoUpdate;
using System.Security.Cryptography;

namespace PeldaRix.VersionService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName = "VersionService.IService1")]
    public partial interface IService1
    {
        [OperationContractAttribute(Action = "http://tempuri.org/IService1/InsertVerInfo", ReplyAction = "http://tempuri.org/IService1/InsertVerInfoResponse")]
        string InsertVerInfo(AutoUpdate.ServiceReference1.UpdateCon verInfo);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IService1/GetSubVerInfo", ReplyAction = "http://tempuri.org/IService1/GetSubVerInfoResponse")]
        string[] GetSubVerInfo(string gra, string sver);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IService1/GetSubVerUplistBySubcode", ReplyAction = "http://tempuri.org/IService1/GetSubVerUplistBySubcodeResponse")]
        string[] GetSubVerUplistBySubcode(string gra, string subcode, string sver, string dver);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IService1/GetSubVerUplistBySubcodeHttp", ReplyAction = "http://tempuri.org/IService1/GetSubVerUplistBySubcodeHttpResponse")]
        string[] GetSubVerUplistBySubcodeHttp(string gra, string subcode, string sver, string dver);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IService1/GetVerInfoByColumnid", ReplyAction = "http://tempuri.org/IService1/GetVerInfoByColumnidResponse")]
        string[] GetVerInfoByColumnid(string gra, string columnid, string cover, string sver);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IService1/GetVerInfoByColumnidHttp", ReplyAction = "http://tempuri.org/IService1/GetVerInfoByColumnidHttpResponse")]
        string[] GetVerInfoByColumnidHttp(string gra, string columnid, string cover, string sver);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IService1/GetColumVerUplistBySubcode", ReplyAction = "http://tempuri.org/IService1/GetColumVerUplistBySubcodeResponse")]
        string[] GetColumVerUplistBySubcode(string gra, string subcode, string sver);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IService1/GetSubNewTime", ReplyAction = "http://tempuri.org/IService1/GetSubNewTimeResponse")]
        string GetSubNewTime(string gra, string sver);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IService1/GetColumNewTime", ReplyAction = "http://tempuri.org/IService1/GetColumNewTimeResponse")]
        string GetColumNewTime(string gra, string subcode, string sver);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IService1/GetScheduleSql", ReplyAction = "http://tempuri.org/IService1/GetScheduleSqlResponse")]
        string[] GetScheduleSql(string gra, string dver);
    }
}


namespace PeldaRix.Common
{
    class ZipUtil
    {
        public static string UnZipiles(string file, string dir)
        {
            //设置返回值
            string returnstr = string.Empty;
            string fileName = string.Empty;
            try
            {
                if (!File.Exists(file))
                {
                    returnstr = string.Format("{0}文件不存在！", file);
                    return returnstr;
                }
                dir = dir.Replace("/", "\\");
                if (!dir.EndsWith(@"\"))
                {
                    dir += @"\";
                }
                //创建目标文件夹，如果已经存在则继续
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                string baseDir = Path.GetFullPath(dir);

                //读入压缩文件，创建对该输入文件的读取流
                FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                ZipInputStream s = new ZipInputStream(fs);
                ZipEntry entry;

                while ((entry = s.GetNextEntry()) != null)
                {
                    //dir为输出根目录
                    string targetPath = Path.GetFullPath(Path.Combine(baseDir, entry.Name));
                    if (!targetPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    string directoryName = Path.GetDirectoryName(entry.Name);
                    fileName = Path.GetFileName(entry.Name);
                    // create directory
                    if (directoryName != string.Empty)
                    {
                        Directory.CreateDirectory(dir + directoryName);
                    }
                    //判断是否文件夹，是则是我们生成文件夹
                    if (fileName != String.Empty)
                    {
                        //不是文件夹，生成文件
                        FileStream fstmpSreamWriter = File.Create(targetPath);
                        int bytesRead = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            //这里是从读取流压缩文件中读2048字节到data中
                            bytesRead = s.Read(data, 0, data.Length);
                            if (bytesRead > 0)
                            {
                                //将值写入到文件
                                fstmpSreamWriter.Write(data, 0, bytesRead);
                            }
                            else
                            {
                                //文件读完成
                                break;
                            }
                        }
                        //关闭正在生成的文件
                        fstmpSreamWriter.Close();
                        //下一个文件
                        fileName = string.Empty;
                    }
                }
                fs.Close();
                s.Close();
            }
            catch (Exception exc)
            {
                LogUtil.WriteLog("解压文件[" + file + "]出现错误：" + exc.ToString());
                if (string.IsNullOrEmpty(fileName))
                { returnstr = "未知错误，更新失败！"; }
                else
                { returnstr = string.Format("{0}文件正在使用，请关闭后重试！", fileName); }
            }
            return returnstr;
        }

    }
}
