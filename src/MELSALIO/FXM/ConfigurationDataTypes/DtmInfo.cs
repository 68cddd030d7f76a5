/*
 * Holds the project's tag text, read and written as part of the data source.
 */
namespace MELSALIO.FXM.ConfigurationDataTypes
{
    public class DtmInfo
    {
        public string Tag { get; set; }
    }
}
