/*
 * Builds the text of one paged SELECT using TOP with a NOT IN subquery, with no row offset. The
 * result can be run directly or nested inside another query.
 */
using System;

namespace DBLib
{
    /// <summary>
    /// 分页查询
    /// </summary>
    public class DBPage
    {
        /// <summary>
        /// 第 curPage 页（从 1 起）的一条 SELECT：先按 orderBy 排序，跳过前面各页的 keyField，
        /// 再取 pageSize 行。只是一条语句，可以当作子查询嵌入。
        /// </summary>
        public static string GetPageSQL(string table, int curPage, int pageSize, string fields, string keyField, string orderBy, string where)
        {
            // Page 1, and any zero or negative page, needs no skipping.
            if (curPage <= 1)
            {
                return "select top " + pageSize + " " + fields + " from " + table + " where " + where + " order by " + orderBy;
            }
            // Example: curPage 3 with pageSize 20 excludes the first 40 keyField values in orderBy
            // order, then takes the next 20. Duplicate keyField values would exclude extra rows.
            return "select top " + pageSize + " " + fields + " from " + table + " where " + where + " and " + keyField
                + " not in (select top " + ((curPage - 1) * pageSize) + " " + keyField + " from " + table + " where " + where + " order by " + orderBy + ")"
                + " order by " + orderBy;
        }
    }
}
