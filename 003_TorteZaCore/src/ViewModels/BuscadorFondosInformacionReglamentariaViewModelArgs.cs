using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Enumerados;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pdf;
using TorteZa.Core.Constants;
using TorteZa.Core.Helper;
using TorteZa.Core.Language;
using TorteZa.Core.Models.BeanComun;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Fondos.Helper;
using TorteZa.Core.Services.Operacional;
using TorteZa.Core.Services.Pdf;
using TorteZa.Core.Views;
using TorteZa.Core.Views.Block;
using TorteZa.Core.Views.DatosGenerales;
using TorteZa.Core.Views.Fondo;
using TorteZa.Core.Views.Fondos;
using TorteZa.Core.Views.Fondos.InformacionReglamentaria;
using TorteZa.Core.Views.Fondos.InformacionReglamentaria.PeriodoCorrido.Analisis;
using TorteZa.Core.Views.Fondos.Operativa.Operaciones;
using TorteZa.Core.Views.Fondos.Operativa.PerfilRiesgo;
using TorteZa.Core.Views.Fondos.Operativa.PerfilRiesgo.Bienes;
using TorteZa.Core.Views.Fondos.Operativa.PoliticaIdoneidad;
using TorteZa.Core.Views.Navegacion;
using TorteZa.Core.Views.Pdf;
using TorteZa.Core.Views.Popup;
using TorteZa.Core.Views.Privacidad;
using TorteZa.Core.Views.Proteccion;
using TorteZa.Core.Views.QR;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using static TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments for the regulatory information screen of a fund reached from the fund
    /// search. They carry the fund's ClaveValor and its display Nombre.
    /// </summary>
    public class BuscadorFondosInformacionReglamentariaViewModelArgs : BaseViewModelArgs
    {
        public string ClaveValor { get; set; }
        public string Nombre { get; set; }
    }
}
