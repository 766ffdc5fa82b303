/*
 * Navigation arguments for the signing step. The detail screen fills DatosSeguroDecesos with the
 * contract data it received.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDecesosFirmaViewModelArgs
        : BaseViewModelArgs
    {
        public DatosSegurosDecesosItemViewModel DatosSeguroDecesos { get; set; }
    }
}
