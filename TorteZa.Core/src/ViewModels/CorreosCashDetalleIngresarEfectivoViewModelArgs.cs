/*
 * Carries the Orden that the detail screen for a Correos Cash deposit receives as input.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;

namespace TorteZa.Core.ViewModels
{
    public  class CorreosCashDetalleIngresarEfectivoViewModelArgs : BaseViewModelArgs
    {
        public Orden Operacion { get; set; }

        public CorreosCashDetalleIngresarEfectivoViewModelArgs() : base()
        {
        }
    }

}
