/*
 * Queries the version service for edition lists, per-lesson versions and packages to download, and
 * turns the pipe-separated replies into models. Every request goes through Call, which builds a
 * fresh client from the VersionServiceUrl setting. Call turns any error into an empty reply, so
 * callers see a failure as nothing available. Each request also sends the subject's section, read
 * from the installed editions, and the local software version.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.ServiceModel;
using System.Threading;
using DBLib;
using Lib.Utils;
using LogLib;
using PeldaRix.Common;
using PeldaRix.MainEntity;
using PeldaRix.VersionService;

namespace PeldaRix.MainDal
{
    /// <summary>
    /// 向版本服务（VersionService.Service1Client，地址为配置项 VersionServiceUrl）查询可下载的数据版本。
    /// 服务列出的每个版本为 "版本号|升级包地址|大小|整包地址|大小"（没有整包时整包地址为空）。查询失败时返回空列表。
    /// </summary>
    public class ServerUpdateDal
    {
        #region --- 版本服务 ---

        /// <summary>
        /// 调用版本服务，出错（如连不上）时记日志并返回空数组。
        /// 调用时不带界面线程的同步上下文：Mono 的 HttpWebRequest 有时把读回复的后续工作投递到调用方的上下文，
        /// 而界面线程正阻塞在这次调用上，回复便无人处理，直到超时
        /// </summary>
        private static string[] Call(Func<Service1Client, string[]> op)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            // The original context is restored in finally, so the caller gets it back after both
            // success and failure.
            SynchronizationContext.SetSynchronizationContext(null);
            Service1Client client = null;
            try
            {
                client = new Service1Client(new BasicHttpBinding(), new EndpointAddress(ConfigHelper.GetAppSetting("VersionServiceUrl")));
                string[] result = op(client);
                // Close runs inside try: if it throws, the catch aborts the client and the result
                // already received is discarded.
                client.Close();
                return result ?? new string[0];
            }
            catch (Exception ex)
            {
                // A client whose call failed is aborted rather than closed gracefully.
                if (client != null)
                {
                    client.Abort();
                }
                LogUtil.WriteLog("访问版本服务出错：" + ex.Message);
                return new string[0];
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>
        /// 学科的学段（已安装各版本登记的 section），即服务的 gra 参数
        /// </summary>
        private static string GetSection(string sbj)
        {
            DataView dv = DBUtil.GetInstalledSbjVersionByCode(sbj);
            // Uses the section of the first installed edition, and an empty section when none is
            // installed.
            return dv.Count > 0 ? dv[0]["section"].ToString() : "";
        }

        /// <summary>
        /// 数据版本号的大小，不是数字时为 0
        /// </summary>
        internal static double ToVersion(string version)
        {
            double v;
            // Invariant culture parses "1.5" the same on any locale. Null or text such as "v2"
            // gives 0.
            return double.TryParse(version, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        /// <summary>
        /// 服务上一个学科的各版本，项为 "学科代码|版本代码|版本名称|最新数据版本"
        /// </summary>
        internal static List<SbjVersionModel> GetSbjVersions(string sbj)
        {
            List<SbjVersionModel> list = new List<SbjVersionModel>();
            foreach (string item in Call(c => c.GetSubVerInfo(GetSection(sbj), UpdateUtil.GetLocalSoftVersion())))
            {
                string[] f = item.Split('|');
                // Items for other subjects are skipped, comparing codes case-insensitively.
                if (string.Equals(f[0], sbj, StringComparison.OrdinalIgnoreCase))
                {
                    list.Add(new SbjVersionModel { SbjCode = sbj, VersionCode = f[1], VersionName = f[2], DvServer = f[3] });
                }
            }
            return list;
        }

        /// <summary>
        /// 服务上一个学科版本（库键）中各课的最新数据版本，项为 "课程ID|数据版本"
        /// </summary>
        internal static Dictionary<string, string> GetLessonVersions(string key)
        {
            Dictionary<string, string> versions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string item in Call(c => c.GetColumVerUplistBySubcode(GetSection(key.Substring(0, 2)), key, UpdateUtil.GetLocalSoftVersion())))
            {
                string[] f = item.Split('|');
                // Lesson IDs match ignoring case, and a repeated ID keeps the last version listed.
                versions[f[0]] = f[1];
            }
            return versions;
        }

        #endregion

        #region --- 要下载的版本 ---

        /// <summary>
        /// 一课（或一本书）要下载的包
        /// </summary>
        public List<ServerUpdateModel> GetFixedLessonUpModel(LessonVersionModel model)
        {
            // Installing or reinstalling asks from version "0". Otherwise the request starts from
            // the local data version.
            bool install = model.IsNeedInstall || model.IsNeedReinstall;
            return Fix(Call(c => c.GetVerInfoByColumnidHttp(GetSection(model.LessonCode.Substring(0, 2)), model.LessonCode,
                install ? "0" : model.DvLocal, UpdateUtil.GetLocalSoftVersion())), install);
        }

        /// <summary>
        /// 一个学科版本要下载的包
        /// </summary>
        public List<ServerUpdateModel> GetFixedStuctureUpModel(SbjVersionModel model)
        {
            // The edition key is the subject code plus the edition code. This call takes the
            // software version before the data version.
            return Fix(Call(c => c.GetSubVerUplistBySubcodeHttp(GetSection(model.SbjCode), model.SbjCode + model.VersionCode,
                UpdateUtil.GetLocalSoftVersion(), model.IsInstalled ? model.DvLocal : "0")), !model.IsInstalled);
        }

        /// <summary>
        /// 有整包的最新版本，没有时为 null
        /// </summary>
        public ServerUpdateModel GetMaxModelFromList(List<ServerUpdateModel> list)
        {
            ServerUpdateModel max = null;
            foreach (ServerUpdateModel m in list)
            {
                // Only a strictly newer version replaces the pick, so the first of several equal
                // versions stays. An empty list gives null.
                if (!string.IsNullOrEmpty(m.FullTorrentUrl) && (max == null || m.Version > max.Version))
                {
                    max = m;
                }
            }
            return max;
        }

        /// <summary>
        /// 按版本号排好服务列出的各版本。已安装时依次下载各升级包；要安装时从最后一个有整包的版本起，
        /// 该版本下载整包，其后各版本下载升级包
        /// </summary>
        private static List<ServerUpdateModel> Fix(string[] items, bool install)
        {
            List<ServerUpdateModel> list = new List<ServerUpdateModel>();
            foreach (string item in items)
            {
                string[] f = item.Split('|');
                list.Add(new ServerUpdateModel { Version = int.Parse(f[0]), FinalTorrentUrl = f[1], FinalfileSize = long.Parse(f[2]), FullTorrentUrl = f[3], FullSize = long.Parse(f[4]) });
            }
            // Sorts ascending by version, so replies listed as 3, 1, 2 become 1, 2, 3.
            list.Sort((a, b) => a.Version.CompareTo(b.Version));
            if (install)
            {
                // Install example: versions 1, 2, 3 with full packages at 1 and 2 give start 1.
                // Removing one item leaves 2 and 3; version 2 downloads its full package and
                // version 3 stays an upgrade. With no full package at all, nothing is downloaded.
                int start = list.FindLastIndex(m => m.FullTorrentUrl != "");
                if (start < 0)
                {
                    return new List<ServerUpdateModel>();
                }
                list.RemoveRange(0, start);
                list[0].FinalTorrentUrl = list[0].FullTorrentUrl;
                list[0].FinalfileSize = list[0].FullSize;
            }
            return list;
        }

        #endregion
    }
}
