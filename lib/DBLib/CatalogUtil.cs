/*
 * In-memory catalog cache shared by the whole process: one DataTable gathers the catalog rows of
 * every installed database of each subject used so far. Select loads a subject on first use while
 * holding a lock and returns filtered, sorted views over that table, and the public lookups are
 * built on it. GetPathByCatalogID and GetLessonIDByCataID walk an ID two characters at a time.
 * FreshCataItemsByID removes a subtree from memory and reads it again from its database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace DBLib
{
    /// <summary>
    /// 目录（各学科版本库的 catalog 表）。目录ID每级两位，refid 为上级ID，同级按 orderno 排序。
    /// 一个学科的目录分在它已安装的几个库里（综合盘和各版本），第一次用到该学科时读入内存，
    /// 之后从内存查；库有变动时用 FreshCataItemsByID 重读。
    /// </summary>
    public class CatalogUtil
    {
        /// <summary>
        /// Null until the first database file is found. Every view returned by Select is over this
        /// one table.
        /// </summary>
        private static DataTable catalog;
        /// <summary>
        /// Lowercased two-character subject codes already loaded. It is read and written only while
        /// locker is held, since LoadSubject is called only from Select and FreshCataItemsByID.
        /// </summary>
        private static List<string> loadedsbj = new List<string>();
        private static readonly object locker = new object();

        #region --- 内存目录 ---

        /// <summary>
        /// 读入目录ID所属学科在 InstalledSubject 中登记的各库的目录，每个学科只读一次
        /// </summary>
        private static void LoadSubject(string id)
        {
            // The subject is the first two characters, lowercased, or the whole ID when it is
            // shorter. The subject is recorded before its databases are read, so later calls skip
            // it whatever those reads return.
            string sbj = id.Substring(0, Math.Min(2, id.Length)).ToLower();
            if (loadedsbj.Contains(sbj))
            {
                return;
            }
            loadedsbj.Add(sbj);
            DataView dv = DataBaseUtil.GetDataView(DBConfig.SysKey, "select SubjectCode,BookEditCode from InstalledSubject where SubjectCode=?",
                new OleDbParameter[] { new OleDbParameter("@SubjectCode", sbj) });
            foreach (DataRowView drv in dv)
            {
                // Each registered edition's database key is the subject code followed by the
                // edition code, lowercased, and its whole catalog table is merged.
                Merge((drv["SubjectCode"].ToString() + drv["BookEditCode"].ToString()).ToLower(), "select * from [catalog]", null);
            }
        }

        /// <summary>
        /// 把一个库中查出的目录行并入内存；库文件不存在（未安装或已卸载）时不读
        /// </summary>
        private static void Merge(string key, string sql, OleDbParameter[] parameters)
        {
            // Missing database files are skipped, so a subject with none installed leaves catalog
            // unchanged.
            if (!File.Exists(DBConfig.GetDBFile(key)))
            {
                return;
            }
            DataTable dt = DataBaseUtil.GetDataView(key, sql, parameters).Table;
            if (catalog == null)
            {
                // The first table read becomes the cache itself, and later tables are merged into
                // it with DataTable.Merge.
                catalog = dt;
            }
            else
            {
                catalog.Merge(dt);
            }
        }

        private static DataView Select(string id, string filter)
        {
            lock (locker)
            {
                LoadSubject(id);
                if (catalog == null)
                {
                    // With nothing loaded, an empty view is returned, so callers never receive
                    // null.
                    return new DataTable().DefaultView;
                }
                return new DataView(catalog, filter, "orderno,id", DataViewRowState.CurrentRows);
            }
        }

        private static string Esc(string value)
        {
            // Doubles single quotes so an ID can be placed inside a RowFilter or Select string
            // literal.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 重读一个目录项之下的目录（withself 为 true 时含该项本身）：先从内存删去，再从其所在库读入，
        /// 库已删除时就不再有
        /// </summary>
        public static void FreshCataItemsByID(string id, bool withself)
        {
            lock (locker)
            {
                LoadSubject(id);
                if (catalog != null)
                {
                    // Example: id sx0102 with withself false removes every row whose ID starts
                    // with sx0102 except sx0102 itself. The second branch then reads the same set
                    // back from the database that DBConfig.GetKey gives for that ID. Rows are
                    // collected by Select first, so removing them does not alter a collection
                    // being enumerated.
                    foreach (DataRow dr in catalog.Select("id like '" + Esc(id) + "%'" + (withself ? "" : " and id<>'" + Esc(id) + "'")))
                    {
                        catalog.Rows.Remove(dr);
                    }
                }
                if (withself)
                {
                    Merge(DBConfig.GetKey(id), "select * from [catalog] where [id] like ?", new OleDbParameter[] { new OleDbParameter("@id", id + "%") });
                }
                else
                {
                    Merge(DBConfig.GetKey(id), "select * from [catalog] where [id] like ? and [id]<>?",
                        new OleDbParameter[] { new OleDbParameter("@id", id + "%"), new OleDbParameter("@self", id) });
                }
            }
        }

        #endregion

        #region --- 查询 ---

        /// <summary>
        /// 目录项，没有时为 null
        /// </summary>
        public static DataRowView GetCatalogObjByID(string id)
        {
            DataView dv = Select(id, "id='" + Esc(id) + "'");
            // Exact-ID lookup. When several rows match, the first in orderno, id order is
            // returned.
            return dv.Count > 0 ? dv[0] : null;
        }

        /// <summary>
        /// 目录名称，没有时为空串
        /// </summary>
        public static string GetCatalogNameByID(string id)
        {
            DataRowView drv = GetCatalogObjByID(id);
            return drv == null ? "" : drv["catalogname"].ToString();
        }

        /// <summary>
        /// 目录说明，没有时为空串
        /// </summary>
        public static string GetCatalogDesc(string id)
        {
            DataRowView drv = GetCatalogObjByID(id);
            return drv == null ? "" : drv["descript"].ToString();
        }

        /// <summary>
        /// 下级目录（不会为 null）
        /// </summary>
        public static DataView GetSubCataObjByID(string id)
        {
            return Select(id, "refid='" + Esc(id) + "'");
        }

        /// <summary>
        /// 板块下的各项 [ID, 名称]，如板块 "01" 下已安装的各版本
        /// </summary>
        public static List<string[]> Get4BlockSubObjByID(string id)
        {
            List<string[]> l = new List<string[]>();
            foreach (DataRowView drv in GetSubCataObjByID(id))
            {
                l.Add(new string[] { drv["id"].ToString(), drv["catalogname"].ToString() });
            }
            return l;
        }

        /// <summary>
        /// 从第 level 级（0 为学科，1 为板块）到 id 本身的各级 [ID, 名称]，目录中没有的级跳过
        /// </summary>
        public static List<string[]> GetPathByCatalogID(string id, int level)
        {
            List<string[]> l = new List<string[]>();
            // len grows by two from the chosen level: for sx0102 and level 0 the prefixes are sx,
            // sx01 and sx0102, while level 1 starts at sx01. A trailing odd character is never
            // looked up.
            for (int len = 2 + level * 2; len <= id.Length; len += 2)
            {
                DataRowView drv = GetCatalogObjByID(id.Substring(0, len));
                if (drv != null)
                {
                    l.Add(new string[] { drv["id"].ToString(), drv["catalogname"].ToString() });
                }
            }
            return l;
        }

        /// <summary>
        /// 从学科起各级名称，以 "&gt;&gt;" 相连
        /// </summary>
        public static string GetFullNameByCatalogID(string id)
        {
            List<string> names = new List<string>();
            foreach (string[] item in GetPathByCatalogID(id, 0))
            {
                names.Add(item[1]);
            }
            // Names are joined with >>, and with no known levels the result is an empty string.
            return string.Join(">>", names.ToArray());
        }

        /// <summary>
        /// 目录项所属的课程：从学科往下第一个 iscolumn（课程类型）不为空的一级，课程下的栏目属于该课程；
        /// 不在任何课程内时为空串
        /// </summary>
        public static string GetLessonIDByCataID(string id)
        {
            // Walks from the subject downward, so the outermost level with a non-empty iscolumn
            // wins even when a deeper level also has one.
            for (int len = 2; len <= id.Length; len += 2)
            {
                DataRowView drv = GetCatalogObjByID(id.Substring(0, len));
                if (drv != null && drv["iscolumn"].ToString() != "")
                {
                    return drv["id"].ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// 内容不在课程包里的课程类型："5" 打开书库，"v" 打开在线课程列表，它们没有安装和下载状态
        /// </summary>
        public static bool IsSpecial(string lessontype)
        {
            // Type "v" is matched in either case, but "5" only exactly.
            return lessontype == "5" || lessontype.ToLower() == "v";
        }

        #endregion
    }
}
