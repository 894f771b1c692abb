/*
 * Static data access for follow-reading. It covers two kinds of data: recording records in the
 * system database's RecInfo table, each paired with a WAV file in the Recorder folder, and catalog
 * and article lookups that run in the database picked by a catalog ID. AddRec and DeleteRec keep
 * the table and the folder in step, because each record's recname is a bare file name under
 * RecPath. The catalog helpers fill a TreeView recursively, and the article helpers return the
 * IDs, names and file names that the follow-read control loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using DBLib;

namespace Recorder.DB
{
    /// <summary>
    /// 跟读的数据：录音记录在系统库的 RecInfo 表（content 为资源ID，recname 为 Recorder 文件夹下的文件，
    /// length 为秒数）；跟读目录和文章在目录ID所在的学科版本库（catalog、cata_res、res_file、resName）。
    /// </summary>
    public static class FormFollowReadDB
    {
        #region 录音记录

        /// <summary>
        /// 录音文件夹：程序目录下的 Recorder，录音记录的 recname 是其下的文件名
        /// </summary>
        public static string RecPath
        {
            // Built from the application base directory on every read, so the path does not depend
            // on the current working directory.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Recorder"); }
        }

        /// <summary>
        /// 全部录音，新录的在前
        /// </summary>
        public static DataView GetRecList()
        {
            // Newest first; records with the same createtime fall back to descending id.
            return DataBaseUtil.GetDataView("select * from RecInfo order by createtime desc, id desc");
        }

        /// <summary>
        /// 一条录音记录，没有时为 null
        /// </summary>
        public static DataRowView GetRecObjByID(string recInfoId)
        {
            // OLE DB binds each ? by its position in the array, not by the @ name, so the
            // parameter order must match the placeholders.
            DataView dv = DataBaseUtil.GetDataView(DBConfig.SysKey, "select * from RecInfo where id=?",
                new OleDbParameter[] { new OleDbParameter("@id", recInfoId) });
            // If more than one row matches, only the first is returned.
            return dv.Count > 0 ? dv[0] : null;
        }

        /// <summary>
        /// 一篇文章（资源）的录音，按录音时间排序
        /// </summary>
        public static DataView GetSoundList(string catalogId, string contentId)
        {
            // Ascending order, oldest first, the reverse of GetRecList.
            return DataBaseUtil.GetDataView(DBConfig.SysKey, "select * from RecInfo where catalogid=? and content=? order by createtime, id",
                new OleDbParameter[] { new OleDbParameter("@catalogid", catalogId), new OleDbParameter("@content", contentId) });
        }

        /// <summary>
        /// 记下一次录音，录音时间为现在
        /// </summary>
        /// <param name="length">录音时长（秒）</param>
        public static void AddRec(string id, string catalogId, string contentId, string recname, int length)
        {
            // createtime comes from the database's own now function, not from the client clock.
            DataBaseUtil.ExeSQL(DBConfig.SysKey, "insert into RecInfo(id,catalogid,content,recname,length,createtime) values(?,?,?,?,?,now)",
                new OleDbParameter[]
                {
                    new OleDbParameter("@id", id),
                    new OleDbParameter("@catalogid", catalogId),
                    new OleDbParameter("@content", contentId),
                    new OleDbParameter("@recname", recname),
                    new OleDbParameter("@length", length)
                });
        }

        /// <summary>
        /// 删除一条录音记录和它的录音文件
        /// </summary>
        public static void DeleteRec(string id)
        {
            // The record is read before the delete because its recname is needed to find the file
            // after the row is gone; an unknown id returns without changing anything.
            DataRowView dr = GetRecObjByID(id);
            if (dr == null)
            {
                return;
            }
            DataBaseUtil.ExeSQL(DBConfig.SysKey, "delete from RecInfo where id=?", new OleDbParameter[] { new OleDbParameter("@id", id) });
            string file = Path.Combine(RecPath, dr["recname"].ToString());
            // An empty recname skips the file step, and a file that is already missing is ignored,
            // so the row is removed either way.
            if (dr["recname"].ToString() != "" && File.Exists(file))
            {
                File.Delete(file);
            }
        }

        #endregion

        #region 跟读目录和文章

        /// <summary>
        /// 把目录项和它下面的各级目录加到树上：parent 为 null 时目录项是树的根，节点的 Tag 为目录ID
        /// </summary>
        public static void GetReReadCatalog(string catalogId, TreeNode parent, ref TreeView tv)
        {
            // Depth-first: each node is attached before its children are added, so every recursive
            // call finds its parent already in the tree.
            TreeNode node = new TreeNode(CatalogUtil.GetCatalogNameByID(catalogId));
            node.Tag = catalogId;
            if (parent == null)
            {
                tv.Nodes.Add(node);
            }
            else
            {
                parent.Nodes.Add(node);
            }
            foreach (DataRowView drv in CatalogUtil.GetSubCataObjByID(catalogId))
            {
                GetReReadCatalog(drv["id"].ToString(), node, ref tv);
            }
            // Only the top node is expanded; all lower levels stay collapsed.
            if (parent == null)
            {
                node.Expand();
            }
        }

        /// <summary>
        /// 目录项及其下各级目录的文章（列 resid），按目录和顺序排；filter 不为空时只取名称含 filter 的
        /// </summary>
        public static DataView getLessonContentByFilter(string catalogId, string filter)
        {
            // like catalogId + '%' matches the catalog and every catalog whose ID starts with it,
            // e.g. '0102' also matches '010203'; the first argument selects the database that
            // holds the catalog.
            if (string.IsNullOrEmpty(filter))
            {
                return DataBaseUtil.GetDataView(catalogId, "select c.resid from cata_res c where c.cataid like ? order by c.cataid, c.orderno",
                    new OleDbParameter[] { new OleDbParameter("@cataid", catalogId + "%") });
            }
            // The filter is wrapped in % on both sides, so any % or _ typed into it also acts as a
            // wildcard; articles with no resName row are dropped by the join.
            return DataBaseUtil.GetDataView(catalogId, "select c.resid from cata_res c, resName n where c.resid=n.resid and c.cataid like ? and n.resName like ? order by c.cataid, c.orderno",
                new OleDbParameter[] { new OleDbParameter("@cataid", catalogId + "%"), new OleDbParameter("@resName", "%" + filter + "%") });
        }

        /// <summary>
        /// 文章（资源）的名称，没有时为空串
        /// </summary>
        public static string GetResNameByID(string resId, string catalogId)
        {
            DataView dv = DataBaseUtil.GetDataView(catalogId, "select resName from resName where resid=?",
                new OleDbParameter[] { new OleDbParameter("@resid", resId) });
            return dv.Count > 0 ? dv[0]["resName"].ToString() : "";
        }

        /// <summary>
        /// 文章的标记文本文件名（资源中的 .txt 文件），没有时为空串
        /// </summary>
        public static string GetStringResName(string catalogId, string resId)
        {
            // This method takes (catalogId, resId), but the helper takes them in the opposite
            // order.
            return DBUtil.GetResMainName(resId, catalogId, ".txt");
        }

        /// <summary>
        /// 文章（资源）的全部文件名
        /// </summary>
        public static string[] GetResources(string catalogId, string resId)
        {
            // Collects the filename column of each resource-file row in query order; an article
            // with no files gives an empty array.
            List<string> files = new List<string>();
            foreach (DataRowView drv in DBUtil.GetResFiles(resId, catalogId))
            {
                files.Add(drv["filename"].ToString());
            }
            return files.ToArray();
        }

        #endregion
    }
}
