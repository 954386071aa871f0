/*
 * Checks MySql's static queries against a seeded bts63 database. Each test builds a Channel with
 * only the server, device type, device, unit and channel set, then reads a test's id, start time,
 * steps, notes or creator, or the name of the table that holds a test. The constructor sets
 * MySqlHelper's shared static login and charset, replays seed.sql and rereads the server version,
 * so every query here depends on those statics and on the seed rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Common.Version;
using Xunit;

namespace DravoTor.Tests
{
    /// <summary>
    /// Common.MySql against the BTS database bts63 on 127.0.0.1 (Common/sql/bts63.sql, MariaDB
    /// started as the README says), with the rows of Data/seed.sql.
    /// </summary>
    public class DatabaseTests
    {
        private const string SvrIP = "127.0.0.1";

        /// <summary>
        /// xUnit builds a new instance of the class for each test, so the login, the seed and the
        /// version reread happen before every test, not once.
        /// </summary>
        public DatabaseTests()
        {
            // The login DataProcess sets (DravoTor/src/DataProcess.Lifecycle.cs), and the charset it
            // chooses for a server at Version_HW_1_2_1 or later (DataProcess.UploadProgress.cs).
            MySqlHelper.DbName = "bts63";
            MySqlHelper.UserName = "BtsClient";
            MySqlHelper.Pwd = "<mysql-password>";
            MySqlHelper.DicCharSet["127.0.0.1-3306"] = "utf8";
            string strSeed = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "seed.sql"));
            // A result of -1 counts as failure, so a seed that did not apply stops the test before
            // any query runs.
            Assert.NotEqual(-1, MySqlHelper.ExecuteNonQuery(SvrIP, strSeed));
            // The true argument makes GetSvrVersion read the version again. The version test below
            // relies on this after each db_ver insert.
            MySql.GetSvrVersion(SvrIP, true);
        }

        private static Channel Chl(DevType.type devType, ushort sDevID, byte btUnitID, int nChlID)
        {
            return new Channel { SvrIP = SvrIP, DevType = devType, DevID = sDevID, UnitID = btUnitID, ChlID = nChlID };
        }

        [Fact]
        public void CurrentTestIdAndStartTimeOfChannel()
        {
            Channel chl = Chl(DevType.type.BTS8000, 1, 1, 2);

            Assert.Equal(7u, MySql.GetCurrTestID(chl));
            Assert.Equal("2024-05-17 08:30:00", MySql.GetStartTime(chl));
        }

        [Fact]
        public void StepInfoIsTheStoredHexText()
        {
            List<SqlStep> steps = MySql.GetStepInfo(Chl(DevType.type.BTS8000, 1, 1, 2), 7);

            Assert.Equal(2, steps.Count);
            Assert.Equal(1, steps[0].StepType);
            Assert.Equal(1, steps[0].StepID);
            Assert.Equal("01", steps[0].BitMap);
            Assert.Equal("0A1F", steps[0].StepData);
            // Str16ToBuf turns the stored hex text back into bytes, two hex characters per byte,
            // so a six-character StepData gives these three bytes.
            Assert.Equal(new byte[] { 0xFF, 0x00, 0x80 }, StrChg.Str16ToBuf(steps[1].StepData).ToArray());
        }

        [Fact]
        public void PlusDeviceStepsAreTheNewestRevision()
        {
            List<SqlStep> steps = MySql.GetStepInfo(Chl(DevType.type.BTS3000Plus, 5, 1, 3), 9);

            Assert.Equal("0802", Assert.Single(steps).StepData);
        }

        [Fact]
        public void TestNotesAreReadFromTheDayTable()
        {
            Channel chl = Chl(DevType.type.BTS8000, 1, 1, 2);

            TestNoteChlInfo info = MySql.GetTestNoteChlInfo(chl);
            Assert.Equal("B-7", info.SN);
            Assert.Equal("化成", info.FormationName);
            Assert.Equal("化成工步.xml", info.StepName);
            Assert.Equal("guid-7", info.TestGuid);
            Assert.Equal("张工", MySql.GetCreator(chl));
        }

        [Fact]
        public void ServerVersionIsHexAndDayTablesStartAt0x800()
        {
            Channel chl = Chl(DevType.type.BTS8000, 1, 1, 2);

            Assert.Equal(ServerVersion.BTS_8600, MySql.GetSvrVersion(SvrIP));
            // The cast shows that the db_ver text is read as hex: 0x800 is 2048.
            Assert.Equal(2048, (int)MySql.GetSvrVersion(SvrIP));
            Assert.Equal("20991231", MySql.LookForTableName(SvrIP, chl, 7));

            MySqlHelper.ExecuteNonQuery(SvrIP, "INSERT INTO db_ver (version) VALUES ('A00')");
            // A newer db_ver row, reread with true, moves the version. At 0xA00 the day table is
            // still found, but at 0x7FF, one below 0x800, the same test gets an empty table name.
            Assert.Equal(0xA00, (int)MySql.GetSvrVersion(SvrIP, true));
            Assert.Equal("20991231", MySql.LookForTableName(SvrIP, chl, 7));

            MySqlHelper.ExecuteNonQuery(SvrIP, "INSERT INTO db_ver (version) VALUES ('7FF')");
            Assert.Equal(0x7FF, (int)MySql.GetSvrVersion(SvrIP, true));
            Assert.Equal(string.Empty, MySql.LookForTableName(SvrIP, chl, 7));
        }

        [Fact]
        public void TableNameFallsBackToNewestDayTableThenTestTable()
        {
            Channel chl = Chl(DevType.type.BTS8000, 1, 1, 2);

            Assert.Equal("20991231", MySql.LookForTableName(SvrIP, chl, 4));
            // Test 4 resolves to the newest day table, while test 3 resolves to a different day
            // table.
            Assert.Equal("20240515", MySql.LookForTableName(SvrIP, chl, 3));
        }

        [Fact]
        public void MissingDayTablesGiveEmptyResults()
        {
            // Test 5 names the tables of 2024-05-16, which the server no longer has.
            Channel chl = Chl(DevType.type.BTS8000, 1, 1, 2);

            Assert.Empty(MySql.GetStepInfo(chl, 5));
            Assert.Equal(string.Empty, MySql.GetStartTime(chl, 5));
        }
    }
}
