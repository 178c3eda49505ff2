/*
 * Brings the program to a started state and drives its windows for the tests. Start performs the
 * first run once per process: it removes the terminal and printer settings, answers the
 * configuration dialog that start-up then shows and keeps the saved DEFAULT row, then reloads
 * Program.Config on every call. NewNote writes notes into the database as test data, while Call,
 * Answer, Edit and Click reach private Program methods and DevExpress controls by name. Tests run
 * one at a time because they share this static state, the database and the configuration file.
 */
using System;
using System.Configuration;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EPOD.Models;
using EPOD.Views;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EPOD.Tests
{
    /// <summary>
    /// Runs the program's own start-up, after its connection check, once per test run on the
    /// fresh database tests/run.sh names, and answers the dialogs it shows.
    /// </summary>
    internal static class TestProgram
    {
        /// <summary>
        /// The values typed into the first-run dialog, which tests compare against the saved row.
        /// </summary>
        public const string PlantCode = "0F3Z", PlantName = "Test Plant", PlantType = "Cement", TerminalId = "T01";

        /// <summary>
        /// Static, so the first run happens once for the whole test process; parallelization is
        /// switched off above, so no two tests race on it.
        /// </summary>
        private static bool started;

        /// <summary>
        /// The DEFAULT row as the first run left it.
        /// </summary>
        public static Config FirstRunRow { get; private set; }

        /// <summary>
        /// Starts once, then reloads the settings each time, as the main window does.
        /// </summary>
        public static void Start()
        {
            if (!started)
            {
                started = true;
                FirstRun();
            }
            // Reloading each time replaces any Program.Config that a previous test assigned or
            // changed.
            Program.RefreshConfig();
        }

        private static void FirstRun()
        {
            var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // With these settings removed, start-up is expected to act as on a first run and show
            // the configuration dialog answered below.
            configuration.AppSettings.Settings.Remove("TERMINAL_ID");
            configuration.AppSettings.Settings.Remove("PRINTER_NAME");
            configuration.Save(ConfigurationSaveMode.Modified);

            // The answer must be armed before the call, because the dialog is modal and the call
            // blocks until it closes; disposing after the call stops the timer if the dialog never
            // showed.
            using (Answer<ConfigView>(view =>
            {
                Edit(view, "txtPlantId", PlantCode);
                Edit(view, "txtName", PlantName);
                Edit(view, "cboPlantType", PlantType);
                Edit(view, "txtTerminalId", TerminalId);
                Click(view, "btnSave");
            }))
            {
                Call("EnsureConfigDataIsCreated");
            }
            using (var context = new AppDbContext())
            {
                // Read without tracking, so the row is a detached copy of what the first run
                // saved.
                FirstRunRow = context.Configs.AsNoTracking().Single(c => c.ConfigId == "DEFAULT");
            }
        }

        /// <summary>
        /// A note as the weighbridge writes it into the database, with a line for each material.
        /// </summary>
        public static DeliveryNote NewNote(OpenItemStatus status, params string[] materials)
        {
            // Ids are DN plus 12 hex digits of a new GUID, for example DN3f2a9c0b11de, which keeps
            // notes from different tests apart.
            var id = "DN" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // The truck plate reuses five id characters, giving TRK3f2a9 for the id above; the
            // weights satisfy 43500.5 − 15000 = 28500.5.
            var note = new DeliveryNote { DeliveryNoteId = id, TruckPlate = "TRK" + id.Substring(2, 5), LoadedOn = DateTime.Now, DeliveredOn = DateTime.Now, Status = status, EntryWeight = 15000, ExitWeight = 43500.5, NettWeight = 28500.5, TimeEntry = new TimeSpan(7, 5, 0), TimeExit = new TimeSpan(7, 40, 0) };
            // Every other string property still null gets the first three letters of its name plus
            // the same five characters, so each such name needs at least three letters; TerminalId
            // and XmlContent stay null because sending is expected to fill them.
            foreach (var property in typeof(DeliveryNote).GetProperties().Where(p => p.PropertyType == typeof(string) && p.GetValue(note, null) == null && p.Name != "TerminalId" && p.Name != "XmlContent"))
            {
                property.SetValue(note, property.Name.Substring(0, 3) + id.Substring(2, 5), null);
            }
            foreach (var material in materials)
            {
                // Each line is 12.5 TON with a description built from the material, which the
                // report test expects to read back.
                note.DeliveryNoteLines.Add(new DeliveryNoteLine { MaterialId = material, Description = material + " crushed stone", Qty = 12.5, UnitOfMeasure = "TON" });
            }
            // Saved through its own context, so the returned note is detached and tests read later
            // changes with Reload.
            using (var weighbridge = new AppDbContext())
            {
                weighbridge.DeliveryNotes.Add(note);
                weighbridge.SaveChanges();
            }
            return note;
        }

        public static string ConnectionString
        {
            // Reopens the file on every read, so it sees what the connection dialog saved.
            get { return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["DbContext"].ConnectionString; }
        }

        public static void SetConnectionString(string connectionString)
        {
            var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            configuration.ConnectionStrings.ConnectionStrings["DbContext"].ConnectionString = connectionString;
            configuration.Save(ConfigurationSaveMode.Modified);
        }

        public static object Call(string method, params object[] args)
        {
            try
            {
                // Looks the method up by name among Program's non-public static methods and
                // invokes it with the given arguments.
                return typeof(Program).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the method's own exception, so tests see it instead of the reflection
                // wrapper.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Runs answer on the first shown form of type TForm, from the message loop of the modal
        /// dialog the code under test shows; disposing stops waiting for it.
        /// </summary>
        public static IDisposable Answer<TForm>(Action<TForm> answer, Func<TForm, bool> which = null) where TForm : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside a modal
            // dialog's message loop.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (form != null)
                {
                    // Stopped before answering, so the answer runs only once even if it opens
                    // another message loop.
                    timer.Stop();
                    answer(form);
                }
            };
            timer.Start();
            return timer;
        }

        public static void Edit(Control form, string name, object value)
        {
            // Searches child controls recursively and uses the first match.
            var editor = form.Controls.Find(name, true)[0];
            // EditValue is set through reflection, so any editor type that has the property works,
            // combo boxes included.
            editor.GetType().GetProperty("EditValue").SetValue(editor, value, null);
        }

        public static void Click(Control form, string name)
        {
            ((SimpleButton)form.Controls.Find(name, true)[0]).PerformClick();
        }
    }
}
