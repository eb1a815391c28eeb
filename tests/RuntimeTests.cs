/*
 * Tests for the WELDAVIK runtime providers. Each test builds a provider, registers it on the
 * static ServiceManager bus and sends requests through ServiceManager.ProcessRequest. It then
 * checks the answers, the files written or the events raised. A finally block takes the provider
 * off the bus, deletes the temporary files and puts back any static logger setting the test
 * changed, so later tests start from the same bus. RuntimeTestSettings is the
 * ApplicationSettingsBase that ApplicationSettings wraps in the settings test.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using WELDAVIK.Runtime.DBLogger;
using WELDAVIK.Runtime.Events;
using WELDAVIK.Runtime.Exceptions;
using WELDAVIK.Runtime.Settings;
using WELDAVIK.Services;
using Xunit;
using RuntimeLogger = WELDAVIK.Runtime.Logger.Logger;

namespace Tests
{
    // The settings object that a caller hands to ApplicationSettings.
    class RuntimeTestSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// The default "ana" is the value the settings test expects to read right after Reset.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("ana")]
        public string Nombre { get { return (string)this["Nombre"]; } set { this["Nombre"] = value; } }
        /// <summary>
        /// Starts empty; the encryption test writes it through the bus and then checks the stored
        /// value against the value read back.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string Clave { get { return (string)this["Clave"]; } set { this["Clave"] = value; } }
    }

    // WELDAVIK.Runtime's providers, registered on the bus as a caller registers them. The bus is static, so each
    // test takes its providers off again.
    public class RuntimeTests
    {
        /// <summary>
        /// For every ServiceType, unRegisterServiceProvider is called again until it returns false,
        /// so p is taken off even if it was registered for that type more than once.
        /// </summary>
        static void Unregister(WELDAVIK.Services.IServiceProvider p)
        {
            foreach (ServiceType t in Enum.GetValues(typeof(ServiceType)))
                while (ServiceManager.unRegisterServiceProvider(t, p)) { }
        }

        /// <summary>
        /// The five log levels, sent in this order in each round of the level-filter test.
        /// </summary>
        static readonly ServiceType[] LogServices = { ServiceType.LogError, ServiceType.LogWarning, ServiceType.LogInfo, ServiceType.LogTrace, ServiceType.LogDebug };

        // File logger: each log request is a line of its file, filtered by GTKLoggerLevel, then by setNivelLog.
        [Fact]
        public void FileLoggerWritesRequestsFilteredByLevel()
        {
            // The path has no extension; the logger's file is read and deleted as this path plus
            // ".log".
            string file = Path.Combine(Path.GetTempPath(), "runtime-tests-log");
            // Removes any log left by an earlier run, so only this run's lines are counted.
            File.Delete(file + ".log");
            RuntimeLogger logger = new RuntimeLogger();
            RuntimeLogger.LogFile = file;
            logger.RegisterAllServices();
            try
            {
                // With the level at "error", the "uno" round lets only the LogError line through.
                // setNivelLog(iNivelTraza) then applies to the "dos" round, where ERROR, TRAZA and
                // DEBUG pass and the warning and info lines do not.
                Environment.SetEnvironmentVariable("GTKLoggerLevel", "error");
                foreach (string word in new[] { "uno", "dos" })
                {
                    foreach (ServiceType t in LogServices) ServiceManager.ProcessRequest(t, word);
                    RuntimeLogger.setNivelLog(RuntimeLogger.iNivelTraza);
                }
                // Closes the file so the whole log can be read back.
                RuntimeLogger.closeFile();
                // Keeps only this test's lines and takes the text after the last space. For
                // example, a line ending "... ERROR:uno" gives "ERROR:uno".
                string[] lines = File.ReadAllLines(file + ".log").Where(l => l.EndsWith("uno") || l.EndsWith("dos"))
                                     .Select(l => l.Substring(l.LastIndexOf(' ') + 1)).ToArray();
                Assert.Equal(new[] { "ERROR:uno", "ERROR:dos", "TRAZA:dos", "DEBUG:dos" }, lines);
            }
            finally { Unregister(logger); File.Delete(file + ".log"); }
        }

        // File logger: with LogOn set to false the open log file is closed and nothing more is written.
        [Fact]
        public void FileLoggerStopsWritingWhenLogOnIsOff()
        {
            string file = Path.Combine(Path.GetTempPath(), "runtime-tests-logon");
            File.Delete(file + ".log");
            RuntimeLogger logger = new RuntimeLogger();
            RuntimeLogger.LogFile = file;
            logger.RegisterAllServices();
            try
            {
                ServiceManager.ProcessRequest(ServiceType.LogError, "uno");
                // From here on the logger writes nothing, so "dos" never reaches the file.
                RuntimeLogger.LogOn = false;
                ServiceManager.ProcessRequest(ServiceType.LogError, "dos");
                RuntimeLogger.closeFile();
                // The finally block sets LogOn back to true because it is static and would silence
                // every later logger test.
                Assert.Equal(new[] { "ERROR:uno" }, File.ReadAllLines(file + ".log").Where(l => l.EndsWith("uno") || l.EndsWith("dos"))
                                                            .Select(l => l.Substring(l.LastIndexOf(' ') + 1)));
            }
            finally { RuntimeLogger.LogOn = true; RuntimeLogger.closeFile(); Unregister(logger); File.Delete(file + ".log"); }
        }

        // File logger: a log past MaxLogSize is moved aside, under a numbered name when that minute's name is taken.
        [Fact]
        public void FileLoggerRotatesBesideAnEarlierLogOfTheSameMinute()
        {
            // A folder of its own, so Directory.GetFiles sees only this test's logs.
            string dir = Path.Combine(Path.GetTempPath(), "runtime-tests-rotate-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "log");
            // Creates "_prev" files named by day of year, hour and minute for both this minute and
            // the next. The rotated name is then taken even if the clock moves on before rotation.
            // For example, at day 121, 10:05 the names are log_prev121-10-5.log and
            // log_prev121-10-6.log.
            foreach (DateTime t in new[] { DateTime.Now, DateTime.Now.AddMinutes(1) })
                File.WriteAllText(file + "_prev" + t.DayOfYear + "-" + t.Hour + "-" + t.Minute + ".log", "antes");
            RuntimeLogger logger = new RuntimeLogger();
            RuntimeLogger.LogFile = file;
            logger.RegisterAllServices();
            // Saved so the finally block can restore the static limit.
            long maxLogSize = RuntimeLogger.MaxLogSize;
            try
            {
                ServiceManager.ProcessRequest(ServiceType.LogError, "uno");
                // The log already holds the "uno" line, which is longer than 10 bytes, so the next
                // write goes past the limit and rotates.
                RuntimeLogger.MaxLogSize = 10;
                ServiceManager.ProcessRequest(ServiceType.LogError, "dos");
                RuntimeLogger.closeFile();
                // Reads every file in the folder: "uno" is in the rotated log and "dos" in the new
                // one, for two matching lines. The "antes" files match neither word.
                Assert.Equal(2, Directory.GetFiles(dir).SelectMany(f => File.ReadAllLines(f)).Count(l => l.EndsWith("uno") || l.EndsWith("dos")));
            }
            finally { RuntimeLogger.MaxLogSize = maxLogSize; RuntimeLogger.closeFile(); Unregister(logger); Directory.Delete(dir, true); }
        }

        // XML settings: a key of config.xml beside the assembly, and that file's name, both registered;
        // the file written by Update reads back the same.
        [Fact]
        public void XmlSettingsAnswersKeyAndFileName()
        {
            // The config file is written beside the assembly that holds XmlSettings, where
            // ConfigFileName is expected to point.
            string config = Path.Combine(Path.GetDirectoryName(typeof(XmlSettings).Assembly.Location), "config.xml");
            File.WriteAllText(config, "<configuration><add key=\"servidor\" value=\"db1\" /><add key=\"puerto\" value=\"5\" /></configuration>");
            // Reset and the cleared m_strSettingsPath drop state from any earlier use, so the name
            // and the keys below come from this file.
            XmlSettings.Reset();
            XmlSettings.m_strSettingsPath = null;
            Assert.Equal(config, XmlSettings.ConfigFileName);
            XmlSettings xs = XmlSettings.get();
            xs.RegisterAllServices();
            try
            {
                Assert.Equal("db1", ServiceManager.ProcessRequest(ServiceType.XmlSettingGetValue, "servidor").Answer);
                Assert.Equal(config, ServiceManager.ProcessRequest(ServiceType.XmlSettingConfigFilename).Answer);
                // Update writes the settings out; Reset then makes the two static GetValue reads
                // come from the written file.
                XmlSettings.Update();
                XmlSettings.Reset();
                Assert.Equal(new[] { "db1", "5" }, new[] { XmlSettings.GetValue("servidor"), XmlSettings.GetValue("puerto") });
            }
            finally { Unregister(xs); File.Delete(config); }
        }

        // Application settings over the caller's settings: read, list, write (a wrong name is refused),
        // and a setting kept encrypted.
        [Fact]
        public void ApplicationSettingsReadListWriteAndEncrypt()
        {
            RuntimeTestSettings s = new RuntimeTestSettings();
            // Reset returns both settings to their defaults, so Nombre reads "ana" whatever an
            // earlier run saved.
            s.Reset();
            ApplicationSettings.CreateInstance(s);
            ApplicationSettings.Instance.RegisterAllServices();
            try
            {
                Assert.Equal("ana", ServiceManager.ProcessRequest(ServiceType.AppSettingGetValue, "Nombre").Answer);
                // The answer is the whole property collection; the names are sorted because the
                // test does not rely on the collection's order.
                SettingsPropertyCollection props = (SettingsPropertyCollection)ServiceManager.ProcessRequest(ServiceType.AppSettingGetListProperties).Answer;
                Assert.Equal(new[] { "Clave", "Nombre" }, props.Cast<SettingsProperty>().Select(p => p.Name).OrderBy(n => n));
                Assert.Equal(true, ServiceManager.ProcessRequest(ServiceType.AppSettingSetValue, "Nombre", "eva").Answer);
                Assert.Equal("eva", s.Nombre);
                // A name that is not a property of the settings is answered with false.
                Assert.Equal(false, ServiceManager.ProcessRequest(ServiceType.AppSettingSetValue, "Nada", "x").Answer);

                // After Clave is marked encrypted, a write through the bus stores a value
                // different from the text given, while a read through the bus returns the text.
                Assert.Equal(true, ServiceManager.ProcessRequest(ServiceType.AppSettingSetEncrypted, "Clave").Answer);
                ServiceManager.ProcessRequest(ServiceType.AppSettingSetValue, "Clave", "secreto");
                Assert.NotEqual("secreto", s.Clave);
                Assert.Equal("secreto", ServiceManager.ProcessRequest(ServiceType.AppSettingGetValue, "Clave").Answer);
            }
            finally { Unregister(ApplicationSettings.Instance); s.Reset(); }
        }

        // Exception dealer: exceptions added are returned by the get-all request.
        [Fact]
        public void ExceptionDealerReturnsAddedExceptions()
        {
            gtkExceptionDealer dealer = new gtkExceptionDealer();
            dealer.RegisterAllServices();
            try
            {
                Exception a = new Exception("a"), b = new InvalidOperationException("b");
                ServiceManager.ProcessRequest(ServiceType.GTKExceptionAdd, a);
                ServiceManager.ProcessRequest(ServiceType.GTKExceptionAdd, b);
                // The get-all answer lists the exceptions in the order they were added.
                Assert.Equal(new[] { a, b }, (List<Exception>)ServiceManager.ProcessRequest(ServiceType.GTKExceptionGetAll).Answer);
            }
            finally { Unregister(dealer); }
        }

        // Event dealer: log and message requests become events of the matching type, each announced.
        [Fact]
        public void EventDealerRaisesTypedEvents()
        {
            GTKEventDealer dealer = new GTKEventDealer();
            dealer.RegisterAllServices();
            int raised = 0;
            // Counts EventReceived calls, one expected per handled request.
            dealer.EventReceived += (s, e) => raised++;
            try
            {
                ServiceManager.ProcessRequest(ServiceType.LogError, "e1");
                ServiceManager.ProcessRequest(ServiceType.LogWarning, "w1");
                // The third argument of MessageInfo becomes the event's Detail, checked at index
                // 2.
                ServiceManager.ProcessRequest(ServiceType.MessageInfo, "i1", "Título", "detalle");
                ServiceManager.ProcessRequest(ServiceType.MessageError, "e2");
                Assert.Equal(4, raised);
                // LogError and MessageError give Error, LogWarning gives Aviso and MessageInfo
                // gives Info.
                Assert.Equal(new[] { "e1 Error", "w1 Aviso", "i1 Info", "e2 Error" }, dealer.EventList.Select(ev => ev.Message + " " + ev.Type));
                Assert.Equal("detalle", dealer.EventList[2].Detail);

                ServiceManager.ProcessRequest(ServiceType.LogTrace, "t1");
                ServiceManager.ProcessRequest(ServiceType.DBLogTrace, "t2");
                ServiceManager.ProcessRequest(ServiceType.DBLogException, "x1");
                // The first four events stay in EventList, so the new ones are read from index 4.
                // LogTrace and DBLogTrace give Info and DBLogException gives Exception.
                Assert.Equal(new[] { "t1 Info", "t2 Info", "x1 Exception" }, dealer.EventList.Skip(4).Select(ev => ev.Message + " " + ev.Type));
            }
            finally { Unregister(dealer); }
        }

        // Event dealer: the DB error and DB warning flags each decide whether their own request is handled.
        [Fact]
        public void EventDealerHandlesDBErrorsAndWarningsByTheirOwnFlags()
        {
            // With these flag values, the asserts expect the DB error request not handled and the
            // DB warning request handled.
            GTKEventDealer dealer = new GTKEventDealer { m_bErrorDBLogger = true, m_bAvisosDBLogger = false };
            dealer.RegisterDBLoggerServices();
            try
            {
                // Only the DB logger services are registered here, so each request's Handled
                // reflects just the dealer's own decision.
                Assert.False(ServiceManager.ProcessRequest(ServiceType.DBLogError, "e").Handled);
                Assert.True(ServiceManager.ProcessRequest(ServiceType.DBLogWarning, "w").Handled);
            }
            finally { Unregister(dealer); }
        }

        // DB logger: Init creates its table when missing (not when there), and log requests write rows
        // through the DB services of a provider that stands for the database.
        [Fact]
        public void DBLoggerCreatesTableAndWritesRows()
        {
            List<string> sql = new List<string>();
            bool exists = false;
            // Stands in for the database. DBExistsTable answers from exists, the type and date
            // requests get fixed strings, and any other request has its first input recorded as
            // SQL and is answered with 1.
            AnswerProvider db = new AnswerProvider
            {
                Answer = r =>
                {
                    if (r.ServiceType == ServiceType.DBExistsTable) return exists;
                    if (r.ServiceType == ServiceType.DBGetDBType) return "sqlite";
                    if (r.ServiceType == ServiceType.DBConvertDateTimeToString) return "2006-05-01";
                    sql.Add((string)r.InputValues[0]);
                    return 1;
                }
            };
            // The provider answers all five DB request types the logger uses, both for checking
            // the table and for writing rows.
            foreach (ServiceType t in new[] { ServiceType.DBGetTable, ServiceType.DBExecuteNonQuery, ServiceType.DBExistsTable,
                                              ServiceType.DBGetDBType, ServiceType.DBConvertDateTimeToString })
                ServiceManager.registerServiceProvider(t, db);
            DBLogger log = new DBLogger();
            try
            {
                exists = true;
                Assert.True(log.Init());
                log.RegisterAllServices();
                log.RegisterLoggerServices();
                // The second argument is the tag; DBLogInfo sends none, so its row has null in the
                // tag column.
                ServiceManager.ProcessRequest(ServiceType.LogError, "fallo", "etiqueta");
                ServiceManager.ProcessRequest(ServiceType.DBLogInfo, "nota");

                const string insert = "INSERT INTO GTKDBLog (descripcion, fecha, tag, tipo ,Usuario, aplicacion, version, stack)  VALUES (";
                // Three statements are recorded: the CREATE TABLE from Init, then one INSERT for
                // each log request.
                Assert.Equal(3, sql.Count);
                Assert.StartsWith("CREATE TABLE [GTKDBLog] (", sql[0]);
                Assert.StartsWith(insert + "'fallo', '2006-05-01', 'etiqueta', 'ERROR', '", sql[1]);
                Assert.StartsWith(insert + "'nota', '2006-05-01', null, 'INFO', '", sql[2]);
            }
            finally { Unregister(db); Unregister(log); }
        }
    }
}
