/*
 * Navigation argument that adds the transfer operation data to the fields of BaseViewModelArgs.
 */
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class TraspasosDetalleViewModelArgs : BaseViewModelArgs
    {
        public DatosOperacionTransferencia? DatosOperacionTransferencia { get; set; }
    }
}
