/*
 * Declares an empty argument type that adds nothing to BaseViewModelArgs.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;

namespace TorteZa.Core.ViewModels
{
   public class ContratacionPrestamoCocheInformacionViewModelArgs : BaseViewModelArgs
    {
    }
}
