/*
 * Bundles the values for an international transfer in one argument object derived from
 * BaseViewModelArgs, with no logic of its own.
 */
using TorteZa.Core.JaltatixManagers.Transferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasInternacionalDetalleViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// The internal setter lets only code in this assembly assign the value while other
        /// assemblies can only read it; NumeroProducto, CamposAutoCompletarTransferencia and
        /// Simulacion follow the same rule.
        /// </summary>
        public OperacionTransferenciaInternacional OperacionInternacional { get; internal set; }
        public DatosOperacionTransferencia DatosOperacionTransferencia { get; set; }
        public UsuarioBeneficiarioDto Beneficiario { get; set; }
        public UsuarioOrdenanteDto Ordenante { get; set; }
        public string NumeroProducto { get; internal set; }
        public bool CamposAutoCompletarTransferencia { get; internal set; }
        public bool EsDesdeAgenda { get; set; }
        public SimulacionTransferenciasViewModel Simulacion { get; internal set; }
    }
}
