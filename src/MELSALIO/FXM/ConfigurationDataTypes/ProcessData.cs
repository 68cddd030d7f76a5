/*
 * Holds the project's CIP connections; the list starts empty rather than null.
 */
using System.Collections.Generic;
using MELSALIO.FXM.CipDatatypes;

namespace MELSALIO.FXM.ConfigurationDataTypes
{
    public class ProcessData
    {
        public List<FxmCipConnection> CipConnections { get; set; } = new List<FxmCipConnection>();
    }
}
