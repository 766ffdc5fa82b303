/*
 * Declares an empty argument type for the contract change screen.
 */
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;


namespace TorteZa.Core.ViewModels
{
    public class CambiarContratoViewModelArgs : BaseViewModelArgs
    {

    }   
}
