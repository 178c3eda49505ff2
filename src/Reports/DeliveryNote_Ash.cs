namespace EPOD.Reports
{
    /// <summary>
    /// The delivery note of an ash plant, in the layout of the Aggregates one without its picture.
    /// </summary>
    public class DeliveryNote_Ash : DeliveryNote_Aggregates
    {
    }
}
