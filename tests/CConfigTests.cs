/*
 * NUnit tests that write config.xml into the test's base directory, the file CConfig reads, and
 * then construct CConfig to check the parsed fields. The editing tests call EditConfig and then
 * build a second CConfig, so they check what reached the file rather than the first instance's
 * fields. Each test rewrites the file before anything else, so none depends on what an earlier
 * test left. ReportTests reuses Sections, ConfigPath and WriteConfig.
 */
using System;
using System.Collections;
using System.IO;
using NUnit.Framework;

namespace MinerTool.Tests
{
    [TestFixture]
    public class CConfigTests
    {
        // Two miner types; hw's alarm is on while min_chip_num's is off.
        internal const string Sections =
            "<TypeList>" +
            "<Type name=\"A1\" short_name=\"a1\" coin=\"BTC\" enable=\"True\" hashrate=\"13TH\" min_fan_num=\"2\" min_fan_speed=\"1000-6000\" min_temp_num=\"3\" max_temp=\"90\" temp_diff=\"20\" min_chain_num=\"3\" min_chip_num=\"63\" hw=\"0.5\" />" +
            "<Type name=\"L1\" short_name=\"l1\" coin=\"LTC\" enable=\"False\" hashrate=\"500MH\" min_fan_num=\"2\" min_fan_speed=\"1000-6000\" min_temp_num=\"4\" max_temp=\"85\" temp_diff=\"15\" min_chain_num=\"4\" min_chip_num=\"72\" hw=\"0.1\" />" +
            "</TypeList><AlarmColumns>" +
            "<AlarmColumn name=\"hashrate\" enable=\"True\" /><AlarmColumn name=\"min_fan_num\" enable=\"True\" />" +
            "<AlarmColumn name=\"min_fan_speed\" enable=\"True\" /><AlarmColumn name=\"min_temp_num\" enable=\"True\" />" +
            "<AlarmColumn name=\"max_temp\" enable=\"True\" /><AlarmColumn name=\"temp_diff\" enable=\"False\" />" +
            "<AlarmColumn name=\"min_chain_num\" enable=\"True\" /><AlarmColumn name=\"min_chip_num\" enable=\"False\" />" +
            "<AlarmColumn name=\"hw\" enable=\"True\" />" +
            "</AlarmColumns>";

        /// <summary>
        /// Built the same way as CConfig's configPath, so writing here decides what CConfig loads.
        /// </summary>
        internal static readonly string ConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml");

        internal static void WriteConfig(string sections)
        {
            // Every section sits under ROOT, the element the EditConfig paths start from and where
            // missing single settings are created.
            File.WriteAllText(ConfigPath, "<?xml version=\"1.0\" encoding=\"utf-8\"?><ROOT>" + sections + "</ROOT>");
        }

        [Test]
        public void EachSectionLoadsWhatTheFileHolds()
        {
            // Worked values: the one IP entry is read back under key 1, and the AutoMonitor
            // interval of 30 shows up in BasicList under autoMonitor.
            WriteConfig(Sections +
                "<AutoMonitor interval=\"30\" /><IPSectorNum value=\"2\" /><language value=\"en\" /><scanningNum value=\"50\" />" +
                "<IPList><IP block=\"127.0.0\" start=\"1\" end=\"9\" selected=\"True\" /></IPList>" +
                "<Columms><Columm serial=\"1\" value=\"ip\" visible=\"True\" width=\"120\" canUserSort=\"True\" lang=\"IP\" /></Columms>" +
                "<PoolList><Pool coin=\"BTC\" pool1=\"p1\" pool2=\"p2\" pool3=\"p3\" worker1=\"w1\" worker2=\"w2\" worker3=\"w3\" pwd1=\"x1\" pwd2=\"x2\" pwd3=\"x3\" /></PoolList>" +
                "<FirList><file name=\"a1\" filename=\"a1.tar.gz\" /></FirList>");

            CConfig config = new CConfig();

            // Each section is keyed by a different attribute: Columms by value, PoolsList by coin,
            // TypeList by name and FirList by name.
            Assert.AreEqual("9", config.IPList[1]["end"]);
            Assert.AreEqual("120", config.Columms["ip"]["width"]);
            Assert.AreEqual("w2", config.PoolsList["BTC"]["worker2"]);
            Assert.AreEqual("30", config.BasicList["autoMonitor"]);
            Assert.AreEqual("2", config.BasicList["iPSectorNum"]);
            Assert.AreEqual("en", config.BasicList["language"]);
            Assert.AreEqual("50", config.BasicList["scanningNum"]);
            CollectionAssert.AreEqual(new[] { "a1.tar.gz" }, config.FirList["a1"]);
            Assert.AreEqual("500MH", config.TypeList["L1"]["hashrate"]);
            Assert.AreEqual("False", config.AlarmColumns["min_chip_num"]);
        }

        [Test]
        public void EditedTypeAndAlarmAreInTheFile()
        {
            WriteConfig(Sections);
            CConfig config = new CConfig();

            // The first value names the type to change; the assertions show the second lands in
            // enable, the third in hashrate and the last in hw.
            config.EditConfig("ROOT/TypeList", new ArrayList { "A1", "False", "14TH", "3", "900-7000", "4", "80", "10", "2", "60", "1.5" });
            // AlarmColumns takes a column name and its new enable value, turning temp_diff from
            // False to True.
            config.EditConfig("ROOT/AlarmColumns", new ArrayList { "temp_diff", "True" });

            CConfig again = new CConfig();
            Assert.AreEqual("False", again.TypeList["A1"]["enable"]);
            Assert.AreEqual("14TH", again.TypeList["A1"]["hashrate"]);
            Assert.AreEqual("1.5", again.TypeList["A1"]["hw"]);
            // L1 keeps 500MH, so the edit touches only the type named first.
            Assert.AreEqual("500MH", again.TypeList["L1"]["hashrate"]);
            Assert.AreEqual("True", again.AlarmColumns["temp_diff"]);
        }

        [Test]
        public void FirstEntryIsAddedToAnEmptySection()
        {
            // Empty sections, so each edit below must create the first child instead of changing
            // one.
            WriteConfig("<IPList /><PoolList /><TypeList />");
            CConfig config = new CConfig();

            // The third value, 20, comes back as end of entry 1.
            config.EditConfig("ROOT/IPList", new ArrayList { "127.0.0", "1", "20", "True" });
            // Pool values are the coin, then pool, worker and password for each of three slots: p2
            // becomes pool2, w1 worker1 and x3 pwd3.
            config.EditConfig("ROOT/PoolList", new ArrayList { "BTC", "p1", "w1", "x1", "p2", "w2", "x2", "p3", "w3", "x3" });
            config.EditConfig("ROOT/TypeList", new ArrayList { "A1", "True", "14TH", "3", "900-7000", "4", "80", "10", "2", "60", "1.5" });

            CConfig again = new CConfig();
            Assert.AreEqual("20", again.IPList[1]["end"]);
            Assert.AreEqual("p2", again.PoolsList["BTC"]["pool2"]);
            Assert.AreEqual("w1", again.PoolsList["BTC"]["worker1"]);
            Assert.AreEqual("x3", again.PoolsList["BTC"]["pwd3"]);
            Assert.AreEqual("True", again.TypeList["A1"]["enable"]);
            Assert.AreEqual("14TH", again.TypeList["A1"]["hashrate"]);
            Assert.AreEqual("1.5", again.TypeList["A1"]["hw"]);
        }

        [Test]
        public void SingleSettingIsChangedOrCreated()
        {
            WriteConfig("<language value=\"zh\" />");
            CConfig config = new CConfig();

            // language exists and is changed, while scanningNum is absent and must be created
            // under ROOT; both are read back through BasicList.
            config.EditConfig("ROOT/language", new ArrayList { "en" });
            config.EditConfig("ROOT/scanningNum", new ArrayList { "50" });

            CConfig again = new CConfig();
            Assert.AreEqual("en", again.BasicList["language"]);
            Assert.AreEqual("50", again.BasicList["scanningNum"]);
        }

        [Test]
        public void FirmwareFilesOfOneNameAreGrouped()
        {
            WriteConfig("<FirList />");
            CConfig config = new CConfig();

            // A second file under the same name is added beside the first instead of replacing it,
            // and the order is kept.
            config.EditConfig("ROOT/FirList", new ArrayList { "a1", "a1-1.tar.gz" });
            config.EditConfig("ROOT/FirList", new ArrayList { "a1", "a1-2.tar.gz" });

            CollectionAssert.AreEqual(new[] { "a1-1.tar.gz", "a1-2.tar.gz" }, new CConfig().FirList["a1"]);
        }
    }
}
