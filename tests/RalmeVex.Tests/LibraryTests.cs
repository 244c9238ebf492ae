using System;
using System.Data;
using System.IO;
using QuareNor.Co.BLL;
using QuareNor.Co.Model;
using QuareNor.Common;
using QuareNor.Database.Common;
using QuareNor.Database.Common.Complex;
using QuareNor.Safe;
using Xunit;

namespace RalmeVex.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void SqlFilterDoublesQuotes()
        {
            // Single quotes are doubled, and null gives an empty string.
            Assert.Equal("it''s ''x''", StringHelper.SqlFilter("it's 'x'"));
            Assert.Equal("", StringHelper.SqlFilter(null));
        }

        [Fact]
        public void FieldsAndConfigRoundTrip()
        {
            CoFieldsCollection fields = new CoFieldsCollection();
            fields.Add(new CoFields { fieldname = "title", startstr = "<h1>", endstr = "</h1>", oldstr = "a,b", isremovehtml = true });
            CoFieldsCollection back = (CoFieldsCollection)Utils.DeserializeText(Utils.SerialiazeText(fields, fields.GetType()), fields.GetType());
            Assert.Equal(new object[] { "title", "<h1>", "</h1>", "a,b", true }, new object[] { back[0].fieldname, back[0].startstr, back[0].endstr, back[0].oldstr, back[0].isremovehtml });
            // Empty text deserializes to null.
            Assert.Null(Utils.DeserializeText("", fields.GetType()));

            string path = Path.GetTempFileName();
            Utils.Serialiaze(path, new CoConfig { day = 2, tempname = "T", isfixedtime = true }, typeof(CoConfig));
            CoConfig config = (CoConfig)Utils.Deserialize(path, typeof(CoConfig));
            Assert.Equal(new object[] { 2, "T", true }, new object[] { config.day, config.tempname, config.isfixedtime });
            File.Delete(path);
            // A missing file gives null instead of throwing.
            Assert.Null(Utils.Deserialize(path, typeof(CoConfig)));
        }

        [Fact]
        public void WildcardCodesMustBeNumbers()
        {
            Assert.True(Utils.IsNumeric("12"));
            // The empty string counts as numeric.
            Assert.True(Utils.IsNumeric(""));
            Assert.False(Utils.IsNumeric("1a"));
        }

        [Fact]
        public void CollectDatLoadsTheFourClasses()
        {
            DString str = (DString)Utils.Deserialize(TestApp.Dir + "/Collect.dat", typeof(DString));
            string key = Encrypter.DESDecrypt(str.dstr);
            // The class names come in the order HTML, post, data, Reg.
            string[] names = Encrypter.DESDecrypt(str.tstr).Split('|');
            byte[] bytes = DHelper.GetDeBytes(str.mstr, key);
            DHelper helper = new DHelper();
            Assert.IsAssignableFrom<CollectHtml>(helper.Create<CollectHtml>(bytes, key, names[0]));
            Assert.IsAssignableFrom<CollectPost>(helper.Create<CollectPost>(bytes, key, names[1]));
            Assert.IsAssignableFrom<CollectData>(helper.Create<CollectData>(bytes, key, names[2]));
            Assert.IsAssignableFrom<Reg>(helper.Create<Reg>(bytes, key, names[3]));
            // The classes are created from the loaded bytes, and no such DLL exists on disk.
            Assert.False(File.Exists(TestApp.Dir + "/QuareNor.Co.Collect.dll"));
        }

        [Fact]
        public void AccessStandInTakesTopAndGivesInt32()
        {
            TestApp.Reset();
            DbInfo db = Common.GetDbInfo();
            for (int i = 0; i < 3; i++)
            {
                DbHelper.ExecuteSql(db, "insert into co_src(fileid,filename,filesrc) values (7,'f" + i + "','u" + i + "')");
            }
            // The database accepts "top", and the number of rows is limited to 2.
            DataTable table = DbHelper.TabQuery(db, "select top 2 id,fileid from co_src where fileid=7 order by id");
            Assert.Equal(2, table.Rows.Count);
            // Integer columns and count(*) come back as Int32.
            Assert.IsType<int>(table.Rows[0]["fileid"]);
            Assert.IsType<int>(DbHelper.GetSingle(db, "select count(*) from co_src"));
            Assert.True(DbHelper.Exists(db, "select top 1 id from co_src where filesrc='u2'"));
            Assert.False(DbHelper.Exists(db, "select top 1 id from co_src where filesrc='u9'"));
            // A missing database file throws FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => DbHelper.ExecuteSql(Common.GetDbInfo(TestApp.Dir + "\\no.mdb"), "select 1"));
        }
    }
}
