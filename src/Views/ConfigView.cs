/*
 * Edits Program.Config through bound editors, listing printers from WMI's Win32_Printer and
 * preselecting the Windows default when none is stored. Saving requires a terminal id, writes
 * TERMINAL_ID and PRINTER_NAME to the exe's appSettings, saves Program.DbContext and returns OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EPOD.Models;
using System.Management;
using System.Configuration;
using System.Data.SqlClient;
using Dapper;

namespace EPOD.Views
{
	public partial class ConfigView : XtraForm
	{
		public ConfigView()
		{
			InitializeComponent();

			// Binding the live object lets edits reach Program.Config directly; the designer only
			// set its type.
			configBindingSource.DataSource = Program.Config;


			#region --Controls set from config file --
			var defaultPrinter = Program.DefaultPrinter;
			using (ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * from Win32_Printer"))
			using (ManagementObjectCollection printers = mos.Get())
			foreach (ManagementObject mo in printers)
			{
				object name = mo.GetPropertyValue("Name");
				bool isDefault = (bool)mo.GetPropertyValue("Default");
				// A stored printer name wins; the Windows default only fills a blank one.
				if (isDefault && string.IsNullOrWhiteSpace(defaultPrinter))
				{
					defaultPrinter = name.ToString();
				}
				cboDefaultPrinter.Properties.Items.Add(name.ToString());
				mo.Dispose();
			}
			// The combo text changes only when the Windows default replaced the stored name.
			if (!defaultPrinter.Equals(Program.DefaultPrinter))
			{
				cboDefaultPrinter.Text = defaultPrinter;
			}

			txtTerminalId.Text = Program.TerminalId;
			#endregion

		}

		private void btnSave_Click(object sender, EventArgs e)
		{			
			if (string.IsNullOrWhiteSpace(txtTerminalId.Text))
			{
				MessageBoxEx.Show("Terminal Id is required", 30 * 1000);
				txtTerminalId.Focus();
				return;
			}
			Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			if (!configuration.AppSettings.Settings.AllKeys.Contains("TERMINAL_ID"))
			{
				// Creating the key first lets the indexer below assign it either way.
				configuration.AppSettings.Settings.Add("TERMINAL_ID", "");
			}
			configuration.AppSettings.Settings["TERMINAL_ID"].Value = txtTerminalId.Text;

			if (!configuration.AppSettings.Settings.AllKeys.Contains("PRINTER_NAME"))
			{
				configuration.AppSettings.Settings.Add("PRINTER_NAME", cboDefaultPrinter.Text);
			}

			configuration.AppSettings.Settings["PRINTER_NAME"].Value = cboDefaultPrinter.Text;

			configuration.Save(ConfigurationSaveMode.Modified);


            Program.DbContext.SaveChanges();

            DialogResult = DialogResult.OK;  
		}
	}
}
