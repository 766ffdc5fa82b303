/*
 * Argument types for the trusted-account screens. Detail and confirmation carry the agenda
 * account, confirmation also carries the receipt reference, and error adds nothing.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasMarcarConfianzaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public CuentaAgenda Cuenta { get; set; }
        /// <summary>
        /// The internal setter means only code in this assembly can assign the reference.
        /// </summary>
        public string CodigoReferenciaJustificante { get; internal set; }
    }

    public class AgendaCuentasMarcarConfianzaDetalleViewModelArgs : BaseViewModelArgs
    {
        public CuentaAgenda Cuenta { get; set; }
    }

    public class AgendaCuentasMarcarConfianzaErrorViewModelArgs : BaseViewModelArgs
    {
    }
}
