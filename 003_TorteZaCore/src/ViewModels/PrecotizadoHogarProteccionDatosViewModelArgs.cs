using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Coche;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using TorteZa.Core.Extensions;
using TorteZa.Core.JaltatixManagerresponse.BancaMovil.Common;
using TorteZa.Core.Localization;
using TorteZa.Core.ManagerResponse.UserLogin;
using TorteZa.Core.Managers;
using TorteZa.Core.MockExamples;
using TorteZa.Core.Models.Seguros;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Monomarca;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments carrying the quote data; note the property is DatosSegurosHogar, unlike
    /// DatosSeguroHogar in the summary arguments.
    /// </summary>
    public class PrecotizadoHogarProteccionDatosViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel DatosSegurosHogar { get; set; }
    }
}
