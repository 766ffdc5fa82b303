/*
 * Holds the home-insurance data gathered across the wizard screens as one mutable bag of
 * properties, handed from screen to screen inside argument objects such as the presupuesto and
 * protección-datos args. It has no behaviour of its own. Nullable bools, ints and KeyValuePairs
 * let each answer stay unset until the user gives it. The presupuesto screen reads the quote
 * amounts, payment frequency, effect date and the UsoVivienda key from it.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using TorteZa.Core.JaltatixManagerresponse.Seguros;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Plain property container with no logic or validation; every setter accepts any value,
    /// including null, so consumers must check what they read.
    /// </summary>
    public class DatosSegurosHogarItemViewModel
    {
        #region SEGURVAL HOGAR

        public string AnoConstruccion { get; set; }
        public string AnoRehabilitacion { get; set; }

        /// <summary>
        /// Nullable bools here and below have three states: true, false, and null for not yet
        /// answered.
        /// </summary>
        public bool? GarantiasAmpliacionTodoDanoMaterial { get; set; }

        public bool? GarantiasAccidentesCorporales { get; set; }
        public bool? GarantiasVehiculosEmbarcacionesGaraje { get; set; }

        public bool? GarantiasRespCivilPerrosPeligrosos { get; set; }

        /// <summary>
        /// Each nullable KeyValuePair pairs an enum or code with a string; null means no option
        /// chosen, and readers use .Value.Key to get the code.
        /// </summary>
        public KeyValuePair<ResponsabilidadCivilPerros, string>? GarantiasRespCivilPerrosPeligrososCapitalAsegurado { get; set; }

        public string GarantiasPrimerPerroNumeroChip { get; set; }

        public string GarantiasPrimerPerroDescripcion { get; set; }

        public string GarantiasSegundoPerroNumeroChip { get; set; }

        public string GarantiasSegundoPerroDescripcion { get; set; }

        /// <summary>
        /// Payment choice as an int code plus string, kept separately from FormaPagoSeleccionada
        /// below, which is the enum the presupuesto screen compares and formats.
        /// </summary>
        public KeyValuePair<int, string>? FormaPago { get; set; }

        public string DomicilioNombreVia { get; set; }
        public string DomicilioNumero { get; set; }
        public string DomicilioPiso { get; set; }
        public string DomicilioPrestamoEntidad { get; set; }
        public string DomicilioPrestamoNumero { get; set; }
        public string DomicilioCodigoPostal { get; set; }
        public string DomicilioPoblacion { get; set; }
        public string DomicilioProvincia { get; set; }

        public string NIF { get; set; }

        public string DomicilioTipoViaCodigo { get; set; }
        public string DomicilioTipoViaDescripcion { get; set; }

        public bool? EsPrecotizado { get; set; }
        public string NumeroPresupuesto { get; set; }
        /// <summary>
        /// Setters marked internal can only be assigned from within this assembly, while any code
        /// may read the value.
        /// </summary>
        public string NombreCuenta { get; internal set; }
        public string NumeroCuenta { get; set; }

        public AseguradoPrincipal AseguradoPrincipal { get; set; }

        public int? ValorContinente { get; set; }
        public int? ValorContenido { get; set; }
        public int? ValorObjetosEspecial { get; set; }
        public int? ValorJoyasDentroCajaFuerte { get; set; }

        public int? ValorJoyasFueraCajaFuerte { get; set; }

        public decimal CapitalAsegurableContenidoSegurValua { get; set; }
        public decimal CapitalAsegurableContinenteTotalSegurValua { get; internal set; }

        public KeyValuePair<DanyosEsteticosContinente, string>? GarantiasRecomposicionEsteticaCapitalAsegurado { get; set; }

        public KeyValuePair<ResponsabilidadCivil, string>? GarantiasResponsabilidadCivilGeneralCapitalAsegurado { get; set; }

        public CoberturaDatosPerrosDto DatosPerros { get; internal set; }

        public decimal? IndemnizacionAccidente { get; internal set; }
        public int? GarantiasVehiculosEmbarcacionesGarajeNumero { get; set; }

        public KeyValuePair<SegurValuaCommonDto.TipoCalidadViviendaDto, string>? CalidadConstruccion { get; set; }

        public int? MetrosConstruidos { get; set; }

        public int? MetrosConstruidosAnexos { get; set; }

        public int? NumeroBanos { get; set; }

        public KeyValuePair<TipoConstruccion, string>? MaterialConstruccion { get; set; }
        public KeyValuePair<SegurValuaCommonDto.TipoViviendaDto, string>? TipoVivienda { get; set; }
        /// <summary>
        /// The presupuesto screen passes UsoVivienda.Value.Key to fetch the fixed coverages, so
        /// this must be set before that screen initializes.
        /// </summary>
        public KeyValuePair<SegurValuaCommonDto.UsoViviendaDto, string>? UsoVivienda { get; set; }

        public KeyValuePair<TipoProteccionVentana, string>? ProteccionVentanasBalcones { get; set; }

        public bool? TienePuertaBlindada { get; set; }
        public bool? TieneAlarma { get; set; }
        public bool? TieneVigilancia24h { get; set; }

        public bool? TieneCajaFuerte { get; set; }

        public SegurValuaCommonDto.UbicacionDto DatosUbicacionSeleccionado { get; set; }
        #endregion

        public IList<string> Coberturas { get; set; }
        public DateTime? FechaEfecto { get; set; }
        /// <summary>
        /// Compared against Trimestral and Semestral to decide whether a successive-receipt amount
        /// is shown, and its enum name is inserted into the FormaPago text.
        /// </summary>
        public FormaPagoSeguroHogar? FormaPagoSeleccionada { get; set; }
        public decimal PrimerRecibo { get; set; }
        public decimal ReciboSucesivo { get; set; }
        public decimal TotalPoliza { get; set; }
        /// <summary>
        /// Guid identifiers with internal setters; they stay Guid.Empty until assigned.
        /// </summary>
        public Guid IdOperacionSimulacionGuardada { get; internal set; }
        public Guid IdOperacionFirma { get; internal set; }
    }
}
