/*
 * Argument object for a signing step: a single settable Pin string on top of BaseViewModelArgs.
 * The empty public constructor lets callers create it with an object initializer.
 */
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Models.Jaltatix;
using MvvmCross;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the signing step; Pin holds the value the customer entered.
    /// </summary>
    public class BizumGestionarClaveBizumFirmaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Stays null until a caller sets it; nothing here checks its length or format.
        /// </summary>
        public string Pin { get; set; }
        public BizumGestionarClaveBizumFirmaViewModelArgs()
        {

        }
    }
}
