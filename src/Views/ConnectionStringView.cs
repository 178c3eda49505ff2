using System;
using System.Configuration;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EPOD.Views
{
	/// <summary>
	/// Edits the "DbContext" connection string of the program's config file; closing without Save
	/// leaves the file as it was.
	/// </summary>
	public partial class ConnectionStringView : XtraForm
	{
		public ConnectionStringView()
		{
			InitializeComponent();

			txtConnectionString.Text = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["DbContext"].ConnectionString;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			configuration.ConnectionStrings.ConnectionStrings["DbContext"].ConnectionString = txtConnectionString.Text;
			configuration.Save(ConfigurationSaveMode.Modified);

			DialogResult = DialogResult.OK;
		}
	}
}
