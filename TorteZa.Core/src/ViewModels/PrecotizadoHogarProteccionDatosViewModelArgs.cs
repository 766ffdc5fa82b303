/*
 * Argument object for the home-insurance data-protection step, carrying the shared
 * DatosSegurosHogarItemViewModel under the name DatosSegurosHogar, not the DatosSeguroHogar name
 * used by the presupuesto args.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    public class PrecotizadoHogarProteccionDatosViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel DatosSegurosHogar { get; set; }
    }
}
