namespace MELSALIO.FXM.BinaryGenerator
{
    /// <summary>
    /// The id, name, switch and version that each section of the configuration starts with.
    /// </summary>
    public class Section
    {
        public byte id { get; set; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public decimal version { get; set; }
    }
}
