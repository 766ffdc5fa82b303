/*
 * Navigation arguments that carry one Orden as Operacion, set by the caller.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;

namespace TorteZa.Core.ViewModels
{
    public class CorreosCashDetalleSacarEfectivoOficinaViewModelArgs : BaseViewModelArgs
    {
        public Orden Operacion { get; set; }
    }
}
