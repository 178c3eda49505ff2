/*
 * Drives the main window against the shared test database. Each test seeds delivery notes through
 * TestProgram.NewNote, opens a mainForm and reaches its grid, buttons and private handlers by
 * control name or reflection, then reads the stored notes back in a fresh context. Printing is
 * checked through the PDF files that appear in the spool directory and the text they contain.
 * Sending is checked through each note's status, its XML and the trip files written to disk.
 * TestProgram.Start runs first in each test so that the first run has happened and Program.Config
 * is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EPOD.Models;
using EPOD.Views;
using Xunit;

namespace EPOD.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// The directory where the test expects printed notes to land as PDF files; the print test
        /// compares its listing before and after printing.
        /// </summary>
        private const string Pdfs = "/var/spool/cups-pdf/root";

        /// <summary>
        /// Reads the note again through a new context, so the result shows what the form wrote to
        /// the database rather than the detached instance NewNote returned.
        /// </summary>
        private static DeliveryNote Reload(DeliveryNote note)
        {
            using (var context = new AppDbContext())
            {
                return context.DeliveryNotes.Single(n => n.Id == note.Id);
            }
        }

        [Fact]
        public void NotesShowNewestFirstColouredByStatus()
        {
            TestProgram.Start();
            // The failed note is created first, so with newest first it must sort below the
            // completed one.
            var older = TestProgram.NewNote(OpenItemStatus.Failed, "G20");
            var newer = TestProgram.NewNote(OpenItemStatus.Completed, "G20");
            using (var form = new mainForm())
            {
                form.Show();
                var grid = (DataGridView)form.Controls.Find("gridNotes", true)[0];
                // Rows are bound to DeliveryNote objects, so DataBoundItem gives the note each row
                // shows.
                var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => (DeliveryNote)r.DataBoundItem).ToList();
                Assert.True(rows.FindIndex(n => n.Id == newer.Id) < rows.FindIndex(n => n.Id == older.Id));

                var row = rows.FindIndex(n => n.Id == older.Id);
                Assert.Equal(older.DeliveryNoteId, grid.Rows[row].Cells["colDeliveryNoteId"].Value);
                Assert.Equal(older.TruckPlate, grid.Rows[row].Cells["colTruckPlate"].Value);
                // Builds formatting arguments for column 1 of the failed note's row and calls the
                // private handler directly, since the grid is never painted here; a Failed note is
                // expected to turn red.
                var e = new DataGridViewCellFormattingEventArgs(1, row, older.DeliveryNoteId, typeof(string), new DataGridViewCellStyle());
                typeof(mainForm).GetMethod("gridNotes_CellFormatting", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid, e });
                Assert.Equal(Color.Red, e.CellStyle.BackColor);
            }
        }

        [Fact]
        public void PrintGivesEachTickedNoteItsCopiesAndMarksItPrinted()
        {
            TestProgram.Start();
            // With two copies set, each ticked note is expected to give two PDFs: one without the
            // COPY mark and one with it.
            Program.Config.NumberOfCopies = 2;
            var first = TestProgram.NewNote(OpenItemStatus.NotSent, "G20");
            var reprint = TestProgram.NewNote(OpenItemStatus.NotSent, "S6");
            // The second note is marked printed directly in the database before the form loads it,
            // so its prints are expected to carry REPRINT.
            using (var weighbridge = new AppDbContext())
            {
                weighbridge.DeliveryNotes.Find(reprint.Id).IsPrinted = true;
                weighbridge.SaveChanges();
            }
            // Files already in the spool are remembered, so only PDFs from this print are read.
            var before = Directory.Exists(Pdfs) ? Directory.GetFiles(Pdfs) : new string[0];

            using (var form = new mainForm())
            {
                form.Show();
                // The Print flag is set on the bound objects, as ticking the grid's check box
                // would.
                var ticked = ((DataGridView)form.Controls.Find("gridNotes", true)[0]).Rows.Cast<DataGridViewRow>()
                    .Select(r => (DeliveryNote)r.DataBoundItem).Where(n => n.Id == first.Id || n.Id == reprint.Id).ToList();
                ticked.ForEach(n => n.Print = true);

                TestProgram.Click(form, "btnPrint");

                // After printing, the form is expected to clear each ticked note's Print flag.
                Assert.All(ticked, n => Assert.False(n.Print));
            }

            Assert.True(Reload(first).IsPrinted);
            var texts = new List<string>();
            // Printing finishes asynchronously, so the directory is polled every 500 ms for up to
            // 60 seconds until four new PDFs mention one of the two notes.
            for (var wait = Stopwatch.StartNew(); texts.Count < 4 && wait.Elapsed.TotalSeconds < 60; Thread.Sleep(500))
            {
                // pdftotext writes each PDF's text to standard output; the ff ligature character
                // it may emit is mapped back to two letters before the text is searched.
                texts = Directory.GetFiles(Pdfs).Except(before).Select(pdf => Process.Start(new ProcessStartInfo("pdftotext", pdf + " -") { RedirectStandardOutput = true, UseShellExecute = false }).StandardOutput.ReadToEnd().Replace("\uFB00", "ff"))
                    .Where(t => t.Contains(first.DeliveryNoteId) || t.Contains(reprint.DeliveryNoteId)).ToList();
            }
            // Reduces each PDF of a note to its marks and sorts them; for example, the first
            // note's original and copy give "" and "COPY ", and the reprinted note gives "COPY
            // REPRINT" before "REPRINT", since C sorts before R.
            var marks = new Func<string, IEnumerable<string>>(id => texts.Where(t => t.Contains(id)).Select(t => (t.Contains("COPY") ? "COPY " : "") + (t.Contains("REPRINT") ? "REPRINT" : "")).OrderBy(m => m));
            Assert.Equal(new[] { "", "COPY " }, marks(first.DeliveryNoteId));
            Assert.Equal(new[] { "COPY REPRINT", "REPRINT" }, marks(reprint.DeliveryNoteId));
        }

        [Fact]
        public void RefreshPrintsNewNotesWhenPrintingAutomatically()
        {
            TestProgram.Start();
            var note = TestProgram.NewNote(OpenItemStatus.NotSent, "G20");
            using (var form = new mainForm())
            {
                form.Show();
                // Turned on only around the invoked tick; the finally puts it back even if the
                // tick throws, because Program.Config is shared by every later test in the run.
                Program.Config.PrintAutomatically = true;
                Program.Config.NumberOfCopies = 1;
                try
                {
                    // Calls the private timer handler directly with no sender instead of waiting
                    // for the timer to fire.
                    typeof(mainForm).GetMethod("tmrRefresh_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                }
                finally
                {
                    Program.Config.PrintAutomatically = false;
                }
            }

            Assert.True(Reload(note).IsPrinted);
        }

        [Fact]
        public void SendCompletesUnsentAndFailedNotesAndLeavesTheOthers()
        {
            TestProgram.Start();
            var notSent = TestProgram.NewNote(OpenItemStatus.NotSent, "G20");
            // The failed note carries two lines, so sending is checked with more than one
            // material.
            var failed = TestProgram.NewNote(OpenItemStatus.Failed, "S6", "G20");
            var completed = TestProgram.NewNote(OpenItemStatus.Completed, "G20");
            var sending = TestProgram.NewNote(OpenItemStatus.Sending, "G20");

            using (var form = new mainForm())
            {
                // SendNotes is called synchronously and the form is never shown.
                form.SendNotes();
            }

            // Only NotSent and Failed notes are expected to be sent: each becomes Completed, gets
            // this terminal's id and stores XML whose Load element names the note, and the same
            // XML is written to a trip file named after the note id.
            foreach (var sent in new[] { notSent, failed })
            {
                var note = Reload(sent);
                Assert.Equal(OpenItemStatus.Completed, note.Status);
                Assert.Equal(Program.TerminalId, note.TerminalId);
                Assert.StartsWith("<Load ", note.XmlContent);
                Assert.Contains("DocumentID=\"" + sent.DeliveryNoteId + "\"", note.XmlContent);
                Assert.Equal(note.XmlContent, File.ReadAllText("/tmp/epod-tripdata/trips/" + sent.DeliveryNoteId + ".xml"));
            }
            // Completed and Sending notes are left alone, so their XML stays null as NewNote saved
            // it.
            Assert.Null(Reload(completed).XmlContent);
            Assert.Null(Reload(sending).XmlContent);
        }

        [Fact]
        public void SendMarksTheNoteFailedWhenTheServiceCannotBeReached()
        {
            TestProgram.Start();
            var note = TestProgram.NewNote(OpenItemStatus.NotSent, "G20");
            // Points the service at a local port where nothing is expected to answer, so the send
            // cannot get through.
            Program.RemoteAddress = "https://localhost:9/Services/tripdata.asmx";

            using (var form = new mainForm())
            {
                form.SendNotes();
            }

            // A failed send is expected to leave the note with a red status colour.
            Assert.Equal(Color.Red, Reload(note).StatusColor);
        }

        [Fact]
        public void ShowMeMessageRestoresTheMinimisedWindow()
        {
            using (var form = new mainForm { WindowState = FormWindowState.Minimized })
            {
                var message = Message.Create(IntPtr.Zero, NativeMethods.WM_SHOWME, (IntPtr)1, IntPtr.Zero);
                // Hands a WM_SHOWME message straight to the form's WndProc; the form is never
                // shown, and only its window state is checked.
                typeof(mainForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { message });

                Assert.Equal(FormWindowState.Normal, form.WindowState);
            }
        }
    }
}
