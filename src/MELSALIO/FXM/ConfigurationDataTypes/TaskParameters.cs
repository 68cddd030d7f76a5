/*
 * Holds the task's hold-up time and its two RPI ranges in ms.
 */
namespace MELSALIO.FXM.ConfigurationDataTypes
{
    public class TaskParameters
    {
        public uint Holduptime { get; set; }
        public RpiRange RpiO2T { get; set; }
        public RpiRange RpiT2O { get; set; }
    }
}
