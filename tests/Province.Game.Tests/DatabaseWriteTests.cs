using System;
using System.Data;
using System.Text;
using Synelix.Database;
using Synelix.Enterprise.Zip;
using Synelix.InfoDiffusion.Database;
using Xunit;

namespace GameTests
{
    /// <summary>
    /// 026's writes on the MariaDB of db/start-db.sh, with the program's settings and IDF switched on
    /// as ProgramGlobal.Start leaves it (the tests all write T_Subscriber, so they share this class).
    /// </summary>
    [Collection("Database")]
    public class DatabaseWriteTests
    {
        // Read after Db.Login: the table descriptions take their grant codes when first read.
        private static string[] SubscriberFields => new[] {
            InfoDiffusionIntf.Subscriber.Order.FieldName, InfoDiffusionIntf.Subscriber.State.FieldName,
            InfoDiffusionIntf.Subscriber.Name.FieldName, InfoDiffusionIntf.Subscriber.URL.FieldName,
            InfoDiffusionIntf.Subscriber.User.FieldName, InfoDiffusionIntf.Subscriber.Password.FieldName };

        /// <summary>
        /// A WDOleDbConnection on the settings' connection string: CommonImpl.Insert checks the
        /// operator, takes the ID from the table's sequence (T_Subscriber_Mivetor.NextVal) and writes
        /// the values as parameters (a DBNull as a null); a wrong password is refused before the
        /// table is reached.
        /// </summary>
        [Fact]
        public void CommonImplInsertTakesTheSequenceAndRefusesAWrongPassword()
        {
            WSConnection c = Db.Login();
            string grant = InfoDiffusionIntf.GrantCode.Subscriber, name = "订阅" + Db.NewGameID();
            using (var wd = new WDOleDbConnection(c.ConfigParams.ConnectionString))
            {
                int before = DatabaseUtils.GetTableNewID(wd, InfoDiffusionIntf.Subscriber.TableName, "F_ID");
                int id = Convert.ToInt32(CommonImpl.Insert(wd, "admin", "admin", grant, InfoDiffusionIntf.Subscriber,
                    SubscriberFields, new object[] { 1, 1, name, "http://127.0.0.1/", "it's", DBNull.Value }));
                try
                {
                    Assert.Equal(before + 1, id);
                    DataTable row = DatabaseUtils.GetData(wd, "select F_Name, F_User, F_Password from T_Subscriber where F_ID = ?", new object[] { id });
                    Assert.Equal(name, row.Rows[0]["F_Name"]);
                    Assert.Equal("it's", row.Rows[0]["F_User"]);
                    Assert.Equal(DBNull.Value, row.Rows[0]["F_Password"]);

                    Exception refused = Assert.ThrowsAny<Exception>(() => CommonImpl.Insert(wd, "admin", "wrong", grant,
                        InfoDiffusionIntf.Subscriber, SubscriberFields, new object[] { 2, 1, name, "", "", "" }));
                    Assert.Contains(UserLogin.ToLocal(UserLogin.DataType.PasswordVerifyError), refused.Message);
                    Assert.Equal(1, wd.GetRecordCount("T_Subscriber", new[] { "F_Name" }, new object[] { name }));
                }
                finally
                {
                    CommonImpl.Delete(wd, "admin", "admin", grant, InfoDiffusionIntf.Subscriber, id, false);
                }
            }
        }

        /// <summary>
        /// IDF on a write (DatabaseUtils creates SynelixIDFImpl each time): a write to a table that
        /// an active trigger (state 2) watches leaves one pending monitor row per watched value and
        /// one pending XML delivery per subscriber of an XML file on that table; further writes while
        /// they are pending add none; a delete is seen before the row goes, with the row's value.
        /// </summary>
        [Fact]
        public void WritesWithIdfOnQueueOnePendingMonitorRowAndXmlDelivery()
        {
            WSConnection c = Db.Login();
            Assert.True(DatabaseServer.IDFActive && DatabaseServer.IDFImplType == typeof(SynelixIDFImpl));
            string name = "IDF" + Db.NewGameID();
            int cfg = 0, xml = 0, sub = 0, link = 0;
            Func<int> monitors = () => c.GetRecordCount("select F_ID from T_TriggerMonitor where F_TriggerConfigID = ? and F_KeyValue = ? and F_State = 0", new object[] { cfg, name });
            Func<int> deliveries = () => c.GetRecordCount("select F_ID from T_RealDFXml where F_SubscriberID = ? and F_XmlFileID = ? and F_State = 0", new object[] { sub, xml });
            try
            {
                cfg = InfoDiffusionIntf.TriggerConfig.Insert(c, 1, "IDF", name, "Diffuse", "t_subscriber", "F_Name", 2);
                xml = InfoDiffusionIntf.XmlFile.Insert(c, 1, name, "T_Org,T_Subscriber", name, "xml", 0);
                sub = InfoDiffusionIntf.Subscriber.Insert(c, 1, 0, name, "http://127.0.0.1/", "u", "p");
                Assert.Equal(1, monitors());
                Assert.Equal(0, deliveries()); // not yet subscribed

                link = InfoDiffusionIntf.SubscriberXml.Insert(c, sub, xml);
                InfoDiffusionIntf.Subscriber.Update(c, sub, 1, 0, name, "http://127.0.0.1/a", "u", "p");
                InfoDiffusionIntf.Subscriber.Update(c, sub, 1, 0, name, "http://127.0.0.1/b", "u", "p");
                Assert.Equal(1, monitors());
                Assert.Equal(1, deliveries());

                Db.Sql("update T_TriggerMonitor set F_State = 1 where F_TriggerConfigID = ?", cfg);
                InfoDiffusionIntf.Subscriber.Delete(c, new object[] { sub });
                Assert.Equal(1, monitors());
            }
            finally
            {
                Db.Sql("delete from T_TriggerMonitor where F_TriggerConfigID = ?", cfg);
                Db.Sql("delete from T_RealDFXml where F_SubscriberID = ?", sub);
                Db.Sql("delete from T_SubscribeXml where F_ID = ?", link);
                Db.Sql("delete from T_Subscriber where F_ID = ?", sub);
                Db.Sql("delete from T_XmlFile where F_ID = ?", xml);
                Db.Sql("delete from T_TriggerConfig where F_ID = ?", cfg);
            }
        }

        /// <summary>
        /// IDF on an update: an image export (T_JpegFile, its query stored compressed) is queued for
        /// its subscribers, one entry per changed row named after the file field, only when the
        /// update writes the image field (Subscriber_Update leaves a blank password out).
        /// </summary>
        [Fact]
        public void AnUpdateQueuesAnImageDeliveryOnlyWhenItWritesTheImageField()
        {
            WSConnection c = Db.Login();
            string name = "JPG" + Db.NewGameID();
            int cat = 0, jpeg = 0, sub = 0, link = 0;
            Func<int> queued = () => c.GetRecordCount("select F_ID from T_RealDFJpeg where F_SubscriberID = ? and F_JpegFileID = ? and F_KeyID = ? and F_State = 0", new object[] { sub, jpeg, sub });
            try
            {
                cat = InfoDiffusionIntf.FileCatalog.Insert(c, 1, name, "jpeg", "");
                jpeg = InfoDiffusionIntf.JpegFile.Insert(c, 1, name, "T_Subscriber", "F_ID", "F_Name", "F_Password", "F_Name", "jpeg", cat);
                InfoDiffusionIntf.JpegFile.UpdateSQL(c, jpeg, ZipTool.DeflateBytes(Encoding.UTF8.GetBytes("select F_ID, F_Name, F_Password from T_Subscriber")));
                sub = InfoDiffusionIntf.Subscriber.Insert(c, 1, 0, name, "http://127.0.0.1/", "u", "p");
                link = InfoDiffusionIntf.SubscriberJpeg.Insert(c, sub, jpeg);

                InfoDiffusionIntf.Subscriber.Update(c, sub, 1, 0, name, "http://127.0.0.1/a", "u", "");
                Assert.Equal(0, queued());
                InfoDiffusionIntf.Subscriber.Update(c, sub, 1, 0, name, "http://127.0.0.1/a", "u", "p2");
                Assert.Equal(1, queued());
                Assert.Equal(name + ".jpg", c.GetFieldValue("select F_FileName from T_RealDFJpeg where F_SubscriberID = ?", new object[] { sub }));
            }
            finally
            {
                Db.Sql("delete from T_RealDFJpeg where F_SubscriberID = ?", sub);
                Db.Sql("delete from T_SubscribeJpeg where F_ID = ?", link);
                Db.Sql("delete from T_Subscriber where F_ID = ?", sub);
                Db.Sql("delete from T_JpegFile where F_ID = ?", jpeg);
                Db.Sql("delete from T_FileCatalog where F_ID = ?", cat);
            }
        }
    }
}
