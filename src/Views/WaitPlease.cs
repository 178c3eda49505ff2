using DevExpress.XtraWaitForm;

namespace EPOD.Views
{
	/// <summary>
	/// The splash shown while the program checks its database and first-run settings.
	/// </summary>
	public partial class WaitPlease : WaitForm
	{
		public WaitPlease()
		{
			InitializeComponent();
		}
	}
}
