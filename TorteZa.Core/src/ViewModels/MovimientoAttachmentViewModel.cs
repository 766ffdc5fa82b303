using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The documents attached to an account movement, when there is more than one to choose from.
    /// </summary>
    public class MovimientoAttachmentViewModelArgs : BaseViewModelArgs
    {
        public int NumDocumentos { get; set; }
        public List<InfoDocumento> Documentos { get; set; }
        public string NumeroCuenta { get; set; }
    }

    /// <summary>
    /// Screen listing the documents of a movement; its layout shows what the arguments carry.
    /// </summary>
    public class MovimientoAttachmentViewModel : BaseViewModel<MovimientoAttachmentViewModelArgs>
    {
    }
}
