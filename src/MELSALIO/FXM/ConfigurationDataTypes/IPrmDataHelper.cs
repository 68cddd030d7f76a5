namespace MELSALIO.FXM.ConfigurationDataTypes
{
    /// <summary>
    /// Implemented by the library's caller, which keeps the parameters that a build changes, such
    /// as the incremented CCOTF counter.
    /// </summary>
    public interface IPrmDataHelper
    {
        void SetPrmGeneratorParameter(PrmGeneratorExtendParameter prmGeneratorExtendParameter);
    }
}
