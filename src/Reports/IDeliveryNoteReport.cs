/*
 * Exposes a report's DevExpress parameters for delivery note id, copy and reprint.
 */
using DevExpress.XtraReports.Parameters;

namespace EPOD.Reports
{
    public interface IDeliveryNoteReport
    {
        Parameter DeliveryNoteId { get; }
        Parameter IsCopy { get; }
        Parameter IsReprint { get; }
    }
}
