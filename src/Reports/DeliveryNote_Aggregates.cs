using System;
using System.Data.Entity;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace EPOD.Reports
{
    /// <summary>
    /// The delivery note as printed for a plant; the Ash and Cement reports share this layout.
    /// </summary>
    public partial class DeliveryNote_Aggregates : XtraReport, IDeliveryNoteReport
    {
        public DeliveryNote_Aggregates()
        {
            InitializeComponent();
        }

        public Parameter DeliveryNoteId
        {
            get { return prmDeliveryNoteId; }
        }

        public Parameter IsCopy
        {
            get { return prmIsCopy; }
        }

        public Parameter IsReprint
        {
            get { return prmIsReprint; }
        }

        /// <summary>
        /// Loads the note named by the DeliveryNoteId parameter; its lines are the detail rows.
        /// </summary>
        private void DeliveryNote_BeforePrint(object sender, PrintEventArgs e)
        {
            var id = (string)DeliveryNoteId.Value;
            var note = Program.DbContext.DeliveryNotes.Include(n => n.DeliveryNoteLines).First(n => n.DeliveryNoteId == id);

            DataSource = note.DeliveryNoteLines.OrderBy(l => l.Id).ToList();
            lblCompanyInfo.Text = Program.Config.CompanyInfo;
            lblContactInfo.Text = Program.Config.ContactInfo;
            lblMark.Text = String.Join(" ", new[] { (bool)IsCopy.Value ? "COPY" : null, (bool)IsReprint.Value ? "REPRINT" : null }.Where(m => m != null));
        }
    }
}
