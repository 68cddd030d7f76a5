namespace MELSALIO.FXM.CipDatatypes
{
    /// <summary>
    /// One CIP connection. Either assembly may be null.
    /// </summary>
    public class FxmCipConnection
    {
        public FxmAssembly InputAssembly { get; set; }
        public FxmAssembly OutputAssembly { get; set; }
    }
}
