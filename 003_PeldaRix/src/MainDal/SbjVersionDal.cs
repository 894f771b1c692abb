/*
 * Reads an edition's install state and builds the edition list shown for a subject by joining
 * server editions with installed ones.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using DBLib;
using PeldaRix.Common;
using PeldaRix.MainEntity;

namespace PeldaRix.MainDal
{
    /// <summary>
    /// 学科版本的安装状态（系统库 InstalledSubject，version 列为数据版本）
    /// </summary>
    public class SbjVersionDal
    {
        /// <summary>
        /// 重新读出安装状态和本地版本；已安装且服务上的版本较新时有升级
        /// </summary>
        public void FreshModel(ref SbjVersionModel model)
        {
            DataView dv = DataBaseUtil.GetDataView(DBConfig.SysKey, "select [version] from InstalledSubject where SubjectCode=? and BookEditCode=?",
                new OleDbParameter[] { new OleDbParameter("@SubjectCode", model.SbjCode), new OleDbParameter("@BookEditCode", model.VersionCode ?? "") });
            model.IsInstalled = dv.Count > 0;
            model.DvLocal = model.IsInstalled ? dv[0]["version"].ToString() : "0";
            model.SvLocal = UpdateUtil.GetLocalSoftVersion();
            // DvServer is not set here. If it was never filled, as for editions installed only
            // locally, ToVersion gives 0 and no update is flagged.
            model.NeedUpdate = model.IsInstalled && ServerUpdateDal.ToVersion(model.DvServer) > ServerUpdateDal.ToVersion(model.DvLocal);
        }

        /// <summary>
        /// 版本管理中一个学科的各版本：版本服务列出的，加上本机已安装而服务上没有的
        /// </summary>
        public List<SbjVersionModel> GetSbjVersionList(string sbj)
        {
            List<SbjVersionModel> list = ServerUpdateDal.GetSbjVersions(sbj);
            foreach (DataRowView drv in DBUtil.GetInstalledSbjVersionByCode(sbj))
            {
                string code = drv["BookEditCode"].ToString();
                // Codes compare ignoring case, so an installed edition the server already lists is
                // not added twice. Editions added here carry no server version.
                if (!list.Exists(m => string.Equals(m.VersionCode, code, System.StringComparison.OrdinalIgnoreCase)))
                {
                    list.Add(new SbjVersionModel { SbjCode = sbj, VersionCode = code, VersionName = drv["BookEditName"].ToString() });
                }
            }
            return list;
        }
    }
}
