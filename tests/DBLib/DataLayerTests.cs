/*
 * Checks the DBLib data layer against the edition installed by the TestPackage fixture: catalog
 * and version name lookups, paged exam queries nested as a derived table, generated IDs, files
 * taken out of lesson packages, and catalog rows read again after a refresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DBLib;
using Package;
using Xunit;

namespace Tests.DBLib
{
    /// <summary>
    /// Joining this collection shares one install with the other data tests, and xUnit runs the
    /// tests of one collection one after another, which keeps the catalog rows that one test adds
    /// and deletes away from the rest.
    /// </summary>
    [Collection("DataLayer")]
    public class DataLayerTests
    {
        [Fact]
        public void BlockIDResolvesLessonAndVersionNames()
        {
            // What BaseView.V_Screen.BlockID does with a lesson id of the installed edition.
            Assert.Equal("沁园春·长沙", CatalogUtil.GetCatalogNameByID("yw01rj0101"));
            Assert.Equal("人教版", DBUtil.GetVersionNameByKey(DBConfig.GetKey("yw01rj0101")));
            // A column ID in upper case gives the lower-case ID of its lesson.
            Assert.Equal("yw01rj0101", CatalogUtil.GetLessonIDByCataID("YW01RJ010101"));
            Assert.Equal(new[] { "yw01rj0101", "yw01rj0102", "yw01rj0103" }, Ids(CatalogUtil.GetSubCataObjByID("yw01rj01")));
            // An ID that is not in the catalog gives an empty string, not null.
            Assert.Equal("", CatalogUtil.GetCatalogNameByID("yw020101"));
        }

        [Fact]
        public void PageOfExamsNestsAsADerivedTable()
        {
            // The statements of QuesDal.GetExamListByColumnID, page 2 of 2 rows.
            string where = " columnid='yw01rj0102'";
            // Two rows to a page in descending ID order: page 2 is e03 and e02, and page 3 below
            // holds a single row, so the column has five exams.
            Assert.Equal(new[] { "e03", "e02" }, Ids(DataBaseUtil.GetDataView("yw01rj0102", DBPage.GetPageSQL("exam", 2, 2, "*", "[ID]", "[ID] desc", where))));
            // The page statement selecting only [ID] becomes the derived table bb, so its exam
            // times are joined to just the two exams of that page, newest exam and then latest
            // start first.
            string sql = "select examid,point,begintime from doexamtime d,(" + DBPage.GetPageSQL("exam", 2, 2, "[ID]", "[ID]", "[ID] desc", where)
                + ") bb where d.examid=bb.id order by bb.id desc,begintime desc";
            DataView dv = DataBaseUtil.GetDataView("yw01rj0102", sql);

            Assert.Equal(new object[] { 90, 70, 60 }, new object[] { dv[0]["point"], dv[1]["point"], dv[2]["point"] });
            Assert.Equal(new DateTime(2024, 3, 7, 10, 0, 0), (DateTime)dv[0]["begintime"]);
            Assert.Single(Ids(DataBaseUtil.GetDataView("yw01rj0102", DBPage.GetPageSQL("exam", 3, 2, "*", "[ID]", "[ID] desc", where))));
        }

        [Fact]
        public void MaxIDsAreDigitsThatNeverRepeat()
        {
            string[] ids = new string[40];
            // Forty calls at once, so IDs handed out concurrently must still all differ.
            Parallel.For(0, ids.Length, i => ids[i] = DataBaseUtil.GetMaxIDString("ExamSub"));

            Assert.Equal(ids.Length, new HashSet<string>(ids).Count);
            Assert.All(ids, id => Assert.Matches("^[0-9]+$", id));
            // int.Parse throws on a value beyond the range of int, so this also checks that every
            // ID fits.
            Assert.All(ids, id => int.Parse(id));
            // The count is kept in the system database, so a new connection goes on from it.
            DataBaseUtil.RemoveConnect("sys");
            // Dropping the cached connection to the system database makes the next call open a new
            // one, and it must still go on from the highest ID given so far plus one.
            Assert.Equal(ids.Max(id => int.Parse(id)) + 1, int.Parse(DataBaseUtil.GetMaxIDString("ExamSub")));
        }

        [Fact]
        public void ResourceFilesComeOutOfTheLessonPackage()
        {
            // A column id in place of the lesson id, as QuesDAL.PackageDal passes it.
            string name = DBUtil.GetResMainName("r001", "yw01rj010101", ".bok.txt");
            Assert.Equal("r001.bok.txt", name);
            Assert.Equal("北国风光，千里冰封，万里雪飘。\r\n", PkgGeter.GetFileContent("r001", "yw01rj010101", name));

            string path = PkgGeter.GetFile("r001", "yw01rj0101", "kewen.txt");
            Assert.StartsWith("沁园春·长沙", File.ReadAllText(path));
            // A file that is not in the package gives an empty string rather than a path.
            Assert.Equal("", PkgGeter.GetFile("r001", "yw01rj0101", "none.txt"));
            // The same resource asked for under another lesson's column is not found there, which
            // also gives an empty string.
            Assert.Equal("", PkgGeter.GetFileContent("r001", "yw01rj0102", name));
        }

        [Fact]
        public void FreshReadsCatalogRowsAddedToTheDatabase()
        {
            Assert.Equal("第一单元", CatalogUtil.GetCatalogNameByID("yw01rj01"));
            DataBaseUtil.ExeSQL("ywrj", "insert into [catalog](id,catalogname,iscolumn,refid,orderno) values('yw01rj09','第九单元','','yw01rj',2)");
            // The row is in the database but not yet in the catalog the lookups read from, so it
            // is only seen after the refresh below.
            Assert.Equal("", CatalogUtil.GetCatalogNameByID("yw01rj09"));

            CatalogUtil.FreshCataItemsByID("yw01rj", false);
            Assert.Contains("yw01rj09", Ids(CatalogUtil.GetSubCataObjByID("yw01rj")));

            // The row is deleted again so the other tests of the collection see the catalog as
            // installed, and the refresh by the deleted row's own ID must then drop it.
            DataBaseUtil.ExeSQL("yw01rj09", "delete from [catalog] where [id]='yw01rj09'");
            CatalogUtil.FreshCataItemsByID("yw01rj09", true);
            Assert.Equal("", CatalogUtil.GetCatalogNameByID("yw01rj09"));
        }

        /// <summary>
        /// Gathers the id column of every row, in the view's order.
        /// </summary>
        private static string[] Ids(DataView dv)
        {
            List<string> ids = new List<string>();
            foreach (DataRowView drv in dv)
            {
                ids.Add(drv["id"].ToString());
            }
            return ids.ToArray();
        }
    }
}
