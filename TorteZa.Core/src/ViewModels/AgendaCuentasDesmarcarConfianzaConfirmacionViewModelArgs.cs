/*
 * Holds data for a view model, pairing an agenda account with a receipt reference code; it has no
 * behaviour of its own.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.JsonLocalization;
using static System.Net.WebRequestMethods;
using static System.Net.Mime.MediaTypeNames;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasDesmarcarConfianzaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        #region Propiedades

        public CuentaAgenda Cuenta { get; set; }

        /// <summary>
        /// The setter is internal, so only code in this assembly can assign the code, while Cuenta
        /// can be set from anywhere.
        /// </summary>
        public string CodigoReferenciaJustificante { get; internal set; }

        #endregion

    }
}
