/*
 * Input for the pending-operations selection screen: the operations to filter and list.
 */
using System.Collections.Generic;
namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaMultipleViewModelArgs
    {
        public List<FirmasPendientesItemViewModel> OperacionesPendientesFirma { get; set; }
    }
}
