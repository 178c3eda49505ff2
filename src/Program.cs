/*
 * Starts the delivery-note application as a single instance and holds, in static properties, the
 * settings the rest of the program reads. Main takes a named mutex; a second copy instead sends
 * the registered show message to the running copy's main window. The first copy checks the SQL
 * Server connection, restarting through the connection string dialog on failure. It then loads or
 * creates the DEFAULT config row and reads app settings before running the main form. CreateReport
 * and RefreshConfig branch on Config.Type, and HandleException reports errors to the trip data
 * service at RemoteAddress.
 */
namespace EPOD
{
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraSplashScreen;
    using EPOD.Models;
    using EPOD.Reports;
    using EPOD.TripService;
    using EPOD.Views;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Linq;
    using System.Security.Principal;
    using System.Threading;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>
        /// Created already owned, so the first process to create this name holds it and its WaitOne
        /// below succeeds at once; in a later process the ownership request is ignored and WaitOne
        /// fails.
        /// </summary>
        private static Mutex mutex = new Mutex(true, @"EPOD{0DFCC27C-08C3-49DE-A0D8-65E366B5F958}");

        [STAThread]
        private static void Main()
        {
            Version = typeof(Program).Assembly.GetName().Version.ToString();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Subscribed before any form runs, so unhandled UI thread exceptions are reported
            // instead of ending the program.
            Application.ThreadException += Application_ThreadException;
            try
            {
                // A zero timeout makes this a check, never a wait; true means this process is the
                // first instance.
                if (mutex.WaitOne(TimeSpan.Zero, true))
                {
                    SplashScreenManager.ShowForm(typeof(WaitPlease));

                    EnsureWeCanConnectToSqlServer();

                    // Needs the database reached above, and sets DbContext, Config and the app
                    // settings exposed below.
                    EnsureConfigDataIsCreated();

                    SplashScreenManager.CloseForm(false);

                    Application.Run(new mainForm());

                    mutex.ReleaseMutex();
                }
                else
                {
                    // Keeps the last same-named process that has a main window; if none has one,
                    // hwnd stays zero.
                    var processes = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
                    
                    var hwnd = IntPtr.Zero;

                    foreach (var p in processes)
                    {
                        if (p.MainWindowHandle != IntPtr.Zero)
                        {
                            hwnd = p.MainWindowHandle;
                        }
                    }

                    NativeMethods.SendMessage(hwnd, NativeMethods.WM_SHOWME, (IntPtr)1, IntPtr.Zero);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, true);
            }          
        }

        private static void EnsureWeCanConnectToSqlServer()
        {
            // Traced: the first failure tests 0 <= 5 and sets count to 1, then the body ends the
            // process, so no second test happens in the same process.
            var count = 0;

            var connectionStringBuilder = new SqlConnectionStringBuilder(
                ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["DbContext"].ConnectionString
            );
            // Three seconds, so an unreachable server fails quickly instead of holding the splash
            // screen for the default wait.
            connectionStringBuilder.ConnectTimeout = 3;

            // While the connection fails the connection string dialog is shown, and the program
            // restarts with what was saved.
            while (!CreateConnection(connectionStringBuilder.ToString()) && count++ <= 5)
            {
                using (var connectionStringView = new ConnectionStringView())
                {
                    connectionStringView.ShowDialog();
                }

                connectionStringBuilder = new SqlConnectionStringBuilder(
                    ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["DbContext"].ConnectionString
                );
                connectionStringBuilder.ConnectTimeout = 3;

                // Restarts so the edited connection string is read fresh by the whole application:
                // the lock is let go so the new copy can take it, and this copy ends.
                mutex.Close();
                Application.Restart();
                // Exit ends this copy right after Restart starts the new one, so the rest of
                // startup never runs here.
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Opens and closes one connection as a probe; any failure is reported with a message and
        /// becomes false instead of propagating.
        /// </summary>
        private static bool CreateConnection(string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                    conn.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    HandleException(ex, true);

                    return false;
                }
            }
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Errors raised while reporting are swallowed so the handler itself cannot throw back
            // into the message loop.
            try
            {
                HandleException(e.Exception, true);
            }
            catch { }
        }

        /// <summary>
        /// Any type outside the three cases, such as the empty type of a fresh placeholder row,
        /// throws KeyNotFoundException with the type as its message.
        /// </summary>
        internal static XtraReport CreateReport()
        {
            switch (Config.Type)
            {
                case "Aggregates":
                    var report = new DeliveryNote_Aggregates();

                    if (Config.PlantCode == "0F3Z")
                    {
                        report.picQala.Visible = true;
                    }

                    return report;
                case "Ash":
                    return new DeliveryNote_Ash();
                case "Cement":
                    return new DeliveryNote_Cement();
                default:
                    throw new KeyNotFoundException(Config.Type);
            }
        }

        /// <summary>
        /// Settings are read before the DEFAULT row is reloaded, so a missing PRINTER_NAME falls
        /// back to the previous Config's printer. Ash and Cement share one address; any other type
        /// leaves RemoteAddress unchanged.
        /// </summary>
        internal static void RefreshConfig()
        {
            ReadAppConfigSettings();
            
            Config = DbContext.Configs.FirstOrDefault(o=>o.ConfigId == "DEFAULT");
            
            switch (Config.Type)
            {
                case "Aggregates":
                    RemoteAddress = "https://services-aggregates.example/Services/tripdata.asmx";
                    break;
                case "Ash":
                case "Cement":
                    RemoteAddress = "https://services-cement.example/Services/tripdata.asmx";
                    break;
            }
        }

        private static void ReadAppConfigSettings()
        {
            ReadTerminalId();
            ReadPrinterName();
            ReadAUTO_REFRESH_TIMER();
            ReadUPDATE_OPEN_ITEM_TIMER();
        }

        /// <summary>
        /// Each Read method reopens the exe config, adds a default when the key is absent and reads
        /// it back; the config object is not saved, so the default applies again on every read. An
        /// empty terminal id makes startup show ConfigView.
        /// </summary>
        private static void ReadTerminalId()
        {
            var xmlConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            if (!xmlConfig.AppSettings.Settings.AllKeys.Contains("TERMINAL_ID"))
            {
                xmlConfig.AppSettings.Settings.Add("TERMINAL_ID", "");
            }

            TerminalId = xmlConfig.AppSettings.Settings["TERMINAL_ID"].Value;
        }

        private static void ReadPrinterName()
        {
            var xmlConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            if (!xmlConfig.AppSettings.Settings.AllKeys.Contains("PRINTER_NAME"))
            {
                // Falls back to the printer on Config, so Config must be set before this runs.
                xmlConfig.AppSettings.Settings.Add("PRINTER_NAME", Config.DefaultPrinter);
            }

            DefaultPrinter = xmlConfig.AppSettings.Settings["PRINTER_NAME"].Value;
        }

        private static void ReadAUTO_REFRESH_TIMER()
        {
            var xmlConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            if (!xmlConfig.AppSettings.Settings.AllKeys.Contains("AUTO_REFRESH_TIMER"))
            {
                xmlConfig.AppSettings.Settings.Add("AUTO_REFRESH_TIMER", "30");
            }

            // int.Parse throws FormatException if the stored value is not a whole number.
            AUTO_REFRESH_TIMER = int.Parse(xmlConfig.AppSettings.Settings["AUTO_REFRESH_TIMER"].Value);
        }

        private static void ReadUPDATE_OPEN_ITEM_TIMER()
        {
            var xmlConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            if (!xmlConfig.AppSettings.Settings.AllKeys.Contains("UPDATE_OPEN_ITEM_TIMER"))
            {
                xmlConfig.AppSettings.Settings.Add("UPDATE_OPEN_ITEM_TIMER", "60");
            }

            UPDATE_OPEN_ITEM_TIMER = int.Parse(xmlConfig.AppSettings.Settings["UPDATE_OPEN_ITEM_TIMER"].Value);
        }

        /// <summary>
        /// Order matters: Config is assigned before ReadAppConfigSettings because the printer
        /// default reads it.
        /// </summary>
        private static void EnsureConfigDataIsCreated()
        {
            DbContext = new AppDbContext();

            var config = DbContext.Configs.FirstOrDefault(o => o.ConfigId == "DEFAULT");

            if (config == null)
            {
                // First run only: a placeholder row with empty type and plant code, which the
                // configuration view fills in through Program.Config.
                config = new Config
                {
                    ConfigId = "DEFAULT",
                    Name = String.Empty,
                    NumberOfCopies = 3,
                    PlantCode = String.Empty,
                    Type = String.Empty,
                    CompanyInfo = "SAMPLE MINING CO (PTY) LTD\r\nPrivate Bag x00\r\n\r\nReg. No: 0000/000000/00",
                    ContactInfo = "Tel: +00-00-000-0000\r\nFax: +00-00-000-0001\r\n\r\nVAT: 0000000000"
                };

                DbContext.Configs.Add(config);
                DbContext.SaveChanges();

                Config = config;

                using (var configView = new ConfigView())
                {
                    configView.ShowDialog();
                }
            }

            // A stored type of "Aggergate" becomes "Aggregates" in memory so CreateReport and
            // RefreshConfig match it; nothing here saves the change.
            if (config.Type == "Aggergate")
            {
                config.Type = "Aggregates";
            }

            Config = config;

            ReadAppConfigSettings();

            // Startup does not continue until the dialog returns OK; settings are then reread to
            // pick up the new terminal id.
            if (string.IsNullOrWhiteSpace(TerminalId))
            {
                using (var newTerminalForm = new ConfigView())
                {
                    while (newTerminalForm.ShowDialog() != System.Windows.Forms.DialogResult.OK) ;
                }

                ReadAppConfigSettings();
            }

            DbContext.Database.CommandTimeout = 0; // Disable Timeout for now.
        }

        /// <summary>
        /// Created once in EnsureConfigDataIsCreated and shared by the whole program; only this
        /// class can replace it.
        /// </summary>
        public static AppDbContext DbContext { get; private set; }

        public static Config Config { get; set; }

        /// <summary>
        /// Set only by RefreshConfig in this class; HandleException sends error reports to it.
        /// </summary>
        public static string RemoteAddress { get; set; }

        public static string TerminalId { get; set; }

        public static int AUTO_REFRESH_TIMER { get; set; }

        public static int UPDATE_OPEN_ITEM_TIMER { get; set; }

        public static string Version { get; internal set; }

        public static string DefaultPrinter { get; set; }

        /// <summary>
        /// Any failure while reporting, such as an unreachable address, is swallowed, so the
        /// message can still be shown and this method does not throw from the report.
        /// </summary>
        internal static void HandleException(Exception ex, bool showMessage)
        {
            try
            {
                using (var ts = new TripDataServiceSoapClient("TripDataServiceSoap", RemoteAddress))
                {
                    // The sender is written as machine-domain.user, e.g. PC1-CORP.user1.
                    ts.AddException(
                        "Quavito.EPOD Exception",
                        String.Format("v{0}{1} Exception : ", Application.ProductVersion, Environment.NewLine) + ex.GetFull(),
                        String.Format("{0}-{1}.{2}", Environment.MachineName, Environment.UserDomainName, Environment.UserName),
                        "500");
                }
            }
            catch (Exception) { }

            if (showMessage)
            {
                MessageBoxEx.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, 60000u);
            }
        }
    }
}
