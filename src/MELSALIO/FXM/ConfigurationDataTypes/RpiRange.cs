namespace MELSALIO.FXM.ConfigurationDataTypes
{
    /// <summary>
    /// The limits of a requested packet interval, in ms.
    /// </summary>
    public class RpiRange
    {
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
    }
}
