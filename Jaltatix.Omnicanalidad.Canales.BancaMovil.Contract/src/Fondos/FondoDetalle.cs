/*
 * Holds one fund's detail as plain data with no logic. Whoever fills it decides every value, and
 * no rule links its fields. The nullable fields (Volatilidad, ValorLiquidativo and the dates) can
 * report that a value is unknown. The non-nullable amounts and flags read 0 or false when not set,
 * so a zero there cannot be told apart from a missing figure.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Full data of one fund, looked up by its ISIN: catalogue data, fees, order cut-off times per
    /// weekday and the links to its documents.
    /// </summary>
    public class FondoDetalle
    {
        public string ClaveValor { get; set; }
        public string CodigoIsin { get; set; }
        public string CodigoProducto { get; set; }
        public string SubCodigoProducto { get; set; }
        public string CodigoEstructuradoProducto { get; set; }
        public string Nombre { get; set; }
        public string NombreAbreviado { get; set; }
        public string NombreFondoCatalogo { get; set; }
        public string TipoFondo { get; set; }
        public string Familia { get; set; }
        public string DescripcionFamilia { get; set; }
        /// <summary>
        /// This is an int, so an unset value reads as 0.
        /// </summary>
        public int CodificacionFamiliaCatalogo { get; set; }
        public string CaracteristicaRvEuroInternCatalogo { get; set; }
        public string Gestora { get; set; }
        public string NombreGestora { get; set; }
        public string TipoGestora { get; set; }
        public string NivelRiesgo { get; set; }
        public string Activo { get; set; }
        public bool ActivoBancaNormal { get; set; }
        public bool ActivoBancaPrivada { get; set; }
        public string CarteraGestionada { get; set; }
        public bool Garantizado { get; set; }
        public bool Operabilidad { get; set; }
        public decimal? Volatilidad { get; set; }
        public decimal? ValorLiquidativo { get; set; }
        public DateTime? FechaCotizacion { get; set; }
        public DateTime? FechaCambioPoliticaInversion { get; set; }
        public decimal ImporteMinimoSuscripcion { get; set; }
        public decimal ComisionSuscripcion { get; set; }
        /// <summary>
        /// Each exemption period is two separate nullable dates. Either end may be null, and
        /// nothing here checks that the start comes before the end.
        /// </summary>
        public DateTime? FechaDesdeExencionDeComisionSuscripcion { get; set; }
        public DateTime? FechaHastaExencionDeComisionSuscripcion { get; set; }
        /// <summary>
        /// ComisionReembolso is a single optional figure and TramosComisionRembolso is a list of
        /// tiers. The two are independent, and the list stays null unless something sets it.
        /// </summary>
        public decimal? ComisionReembolso { get; set; }
        public IEnumerable<TramoComisionRembolso> TramosComisionRembolso { get; set; }
        public DateTime? FechaDesdeExencionDeComisionReembolso { get; set; }
        public DateTime? FechaHastaExencionDeComisionReembolso { get; set; }
        public decimal ComisionCustodia { get; set; }
        /// <summary>
        /// There are seven separate properties, one per weekday, rather than a collection. Code
        /// that picks the limit for a given day must map each DayOfWeek to its property itself.
        /// </summary>
        public TimeStampFondo LimiteLunes { get; set; }
        public TimeStampFondo LimiteMartes { get; set; }
        public TimeStampFondo LimiteMiercoles { get; set; }
        public TimeStampFondo LimiteJueves { get; set; }
        public TimeStampFondo LimiteViernes { get; set; }
        public TimeStampFondo LimiteSabado { get; set; }
        public TimeStampFondo LimiteDomingo { get; set; }
        public string UrlFicha { get; set; }
        public string UrlFolleto { get; set; }
        public string UrlCuentasAnuales { get; set; }
        public string UrlCuentasGlobales { get; set; }
        public string UrlInformacionSemestral { get; set; }
        public string UrlInformacionTrimestral { get; set; }
        public string UrlInformeMemoria { get; set; }
        /// <summary>
        /// Stays null unless something sets it.
        /// </summary>
        public CuentasGlobalesDatosDto InformacionCuentasGlobales { get; set; }
    }
}
