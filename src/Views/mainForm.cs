using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EPOD.Models;
using EPOD.Reports;
using EPOD.TripService;

namespace EPOD.Views
{
	/// <summary>
	/// The delivery notes screen: lists the notes coloured by status, prints the ticked ones and
	/// sends the unsent ones to the trip data service on a timer.
	/// </summary>
	public partial class mainForm : XtraForm
	{
		public mainForm()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			Program.RefreshConfig();
			// Plain notes, not lazy-loading proxies: Mono's DataGridView reads a proxy's properties
			// in another order than its columns were bound in. The lines are loaded with each note.
			Program.DbContext.Configuration.ProxyCreationEnabled = false;
			LoadNotes();

			tmrRefresh.Interval = Program.AUTO_REFRESH_TIMER * 1000;
			tmrSend.Interval = Program.UPDATE_OPEN_ITEM_TIMER * 1000;
			tmrRefresh.Start();
			tmrSend.Start();
		}

		/// <summary>
		/// A second copy of the program sends WM_SHOWME to bring this window to the front.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == NativeMethods.WM_SHOWME)
			{
				if (WindowState == FormWindowState.Minimized)
				{
					WindowState = FormWindowState.Normal;
				}
				Activate();
				BringToFront();
			}
			base.WndProc(ref m);
		}

		internal void LoadNotes()
		{
			deliveryNoteBindingSource.DataSource = Program.DbContext.DeliveryNotes.Include(n => n.DeliveryNoteLines).OrderByDescending(n => n.LoadedOn).ToList();
		}

		/// <summary>
		/// Prints Config.NumberOfCopies copies of each note to the default printer, the first as
		/// the original and the rest marked as copies, then saves it as printed.
		/// </summary>
		internal void PrintNotes(IEnumerable<DeliveryNote> notes)
		{
			foreach (var note in notes.ToList())
			{
				for (var copy = 0; copy < Program.Config.NumberOfCopies; copy++)
				{
					var report = Program.CreateReport();
					var parameters = (IDeliveryNoteReport)report;
					parameters.DeliveryNoteId.Value = note.DeliveryNoteId;
					parameters.IsCopy.Value = copy > 0;
					parameters.IsReprint.Value = note.IsPrinted;
					report.Print(Program.DefaultPrinter);
				}

				note.IsPrinted = true;
				note.Print = false;
				Program.DbContext.SaveChanges();
			}
		}

		/// <summary>
		/// Sends each note that is neither Completed nor Sending; the service's answer makes it
		/// Completed or Failed, and a failed note is sent again next time.
		/// </summary>
		internal void SendNotes()
		{
			var notes = Program.DbContext.DeliveryNotes.Include(n => n.DeliveryNoteLines)
				.Where(n => n.Status != OpenItemStatus.Completed && n.Status != OpenItemStatus.Sending).ToList();

			foreach (var note in notes)
			{
				try
				{
					var xml = new OpenItemLoad(note).ToXML();

					note.Status = OpenItemStatus.Sending;
					note.XmlContent = xml;
					note.TerminalId = Program.TerminalId;
					Program.DbContext.SaveChanges();

					using (var ts = new TripDataServiceSoapClient("TripDataServiceSoap", Program.RemoteAddress))
					{
						var result = ts.SendTripData(xml, DateTime.Now, 0, DateTime.Now);

						note.Status = result.Success ? OpenItemStatus.Completed : OpenItemStatus.Failed;
					}
				}
				catch (Exception ex)
				{
					note.Status = OpenItemStatus.Failed;
					Program.HandleException(ex, false);
				}

				Program.DbContext.SaveChanges();
			}
		}

		private void gridNotes_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			var note = gridNotes.Rows[e.RowIndex].DataBoundItem as DeliveryNote;

			if (note != null)
			{
				e.CellStyle.BackColor = note.StatusColor;
			}
		}

		private void gridNotes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// The Print tick reaches the note at once, not when the cell is left.
			if (gridNotes.IsCurrentCellDirty)
			{
				gridNotes.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			try
			{
				PrintNotes(((List<DeliveryNote>)deliveryNoteBindingSource.DataSource).Where(n => n.Print));
				LoadNotes();
			}
			catch (Exception ex)
			{
				Program.HandleException(ex, true);
			}
		}

		private void btnConfiguration_Click(object sender, EventArgs e)
		{
			try
			{
				using (var configView = new ConfigView())
				{
					if (configView.ShowDialog() == DialogResult.OK)
					{
						Program.RefreshConfig();
						LoadNotes();
					}
				}
			}
			catch (Exception ex)
			{
				Program.HandleException(ex, true);
			}
		}

		private void tmrRefresh_Tick(object sender, EventArgs e)
		{
			LoadNotes();

			if (Program.Config.PrintAutomatically)
			{
				PrintNotes(((List<DeliveryNote>)deliveryNoteBindingSource.DataSource).Where(n => !n.IsPrinted));
				LoadNotes();
			}
		}

		private void tmrSend_Tick(object sender, EventArgs e)
		{
			SendNotes();
			LoadNotes();
		}
	}
}
