/*
 * Carries the inputs for a transfer detail screen: the simulation, operation data, beneficiary,
 * ordering party and related flags. Members with internal setters can be read anywhere but
 * assigned only from code in the same assembly.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System.Web;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasDetalleViewModelArgs : BaseViewModelArgs
    {
        public SimulacionTransferenciasViewModel Simulacion { get; set; }

        public DatosOperacionTransferencia DatosOperacionTransferencia { get; set; }

        public UsuarioBeneficiarioDto Beneficiario { get; set; }

        public UsuarioOrdenanteDto Ordenante { get; set; }

        public bool EsDesdeAgenda { get; set; }

        /// <summary>
        /// Internal setter: code outside this assembly sees this value but cannot assign it. The
        /// same applies to the three properties below.
        /// </summary>
        public OperacionTransferenciaInternacional OperacionInternacional { get; internal set; }

        public string NumeroProducto { get; internal set; }

        public ValidarVopResponse ResultVoP { get; internal set; }

        public bool CamposAutoCompletarTransferencia { get; internal set; }
    }
}
