namespace EPOD.Reports
{
    /// <summary>
    /// The delivery note of a cement plant, in the layout of the Aggregates one without its picture.
    /// </summary>
    public class DeliveryNote_Cement : DeliveryNote_Aggregates
    {
    }
}
