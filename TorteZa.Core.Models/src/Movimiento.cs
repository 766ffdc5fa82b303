/*
 * Defines the movement model and the request objects used to ask for account and card movements. A
 * Movimiento gets a short random operation number when built and derives its display text and PFM
 * view from its own properties. The two request classes turn their filters into cache keys: each
 * unset field becomes "_", and TieneFiltros compares the filter part with an all-underscore
 * constant sized to the field count. MovimientosResult adds the movement list and balance figures
 * to BackendResult.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Core.Models
{
    /// <summary>
    /// Product class codes are static readonly rather than const, so other assemblies read the
    /// values at run time instead of copying them in at compile time.
    /// </summary>
    public static class ClaseProducto
    {
        public static readonly string
            Ahorro = "AH",
            Tarjeta = "TS",
            Seguro = "SG",
            Intermediacion = "CI"
            ;
    }

    public class Movimiento
    {
        public Movimiento()
        {
            // Takes the first eight characters of the default Guid text, the hexadecimal group
            // before the first hyphen. The number is random, not guaranteed unique, and is
            // replaced whenever the property is set later.
            NumeroOperacion = Guid.NewGuid().ToString().Substring(0, 8);
        }

        public string NumeroOperacion { get; set; }
        public bool TieneDocumento { get; set; }
        public string ConceptoMovimiento { get; set; }
        public TipoConcepto CodigoConcepto { get; set; }
        public string Concepto { get; set; }
        public string ConceptoLineaExtra { get; set; }
        public DateTime FechaOperacion { get; set; }
        public DateTime FechaValor { get; set; }
        public string NumeroDocumento { get; set; }
        public double Importe { get; set; }
        public double Saldo { get; set; }
        public string Moneda { get; set; }
        public List<string> Registros { get; set; }
		public string DescriptionComposition
        {
            get
            {
                // When an extra line exists, ConceptoMovimiento must not be null, because Contains
                // is called on it. The result always ends in "\n", and the extra line is added
                // only if the concept does not already contain it.
                if (!string.IsNullOrWhiteSpace(ConceptoLineaExtra))
                {
                    var result = ConceptoMovimiento + "\n";
                    // Example: the concept "PAGO TIENDA CENTRO" with the extra "CENTRO" gives
                    // "PAGO TIENDA CENTRO\n". With the extra "NORTE" it gives "PAGO TIENDA
                    // CENTRO\nNORTE".
                    if (!ConceptoMovimiento.Contains(ConceptoLineaExtra))
                    {
                        result += ConceptoLineaExtra;
                    }
                    return result;
                }

                // Registros is used only when its first entry is non-empty; later entries are
                // joined as they are, so ["A", "", "B"] gives "A\n\nB". With no usable source the
                // text is empty.
                if (Registros != null && Registros.FirstOrDefault() != null && !string.IsNullOrEmpty(Registros.FirstOrDefault()))
                {
                    return Registros.Aggregate((i, j) => (i + "\n" + j));
                }
                return "";
            }
        }

        public bool Aplazable { get; set; }
        public bool Financiado { get; set; }
        public string FechaPago { get; set; }
        public bool PendienteAutorizar { get; set; }

        public PFMTransaccion PFMTransaccionPrincipal
        {
            get
            {
                // Returns null both when the list is null and when it is empty.
                return PFMTransacciones != null ? PFMTransacciones.FirstOrDefault() : null;
            }
        }

        public List<PFMTransaccion> PFMRestoTransacciones
        {
            get
            {
                // Builds a new list on every read, so adding to the returned list does not change
                // PFMTransacciones.
                if (PFMTransacciones != null && PFMTransacciones.Any())
                    return PFMTransacciones.Skip(1).ToList();
                else
                    return new List<PFMTransaccion>();
            }
        }
        public List<PFMTransaccion> PFMTransacciones { get; set; }
        public string IdMovimientoPFM { get; set; }
        /// <summary>
        /// Both conditions must hold. A list whose first element is null leaves
        /// PFMTransaccionPrincipal null, so PFM stays disabled.
        /// </summary>
        public bool PFMHabilitado => !string.IsNullOrEmpty(IdMovimientoPFM) && PFMTransaccionPrincipal != null;

        public string NumeroProducto { get; set; }
        public string AliasProducto { get; set; }
        public string LogoBancoProducto { get; set; }
        public TipoProducto TipoProductoOtroBanco { get; set; }
        public bool EsOtroBanco()
        {
            // A movement is from another bank when its bank logo is set and is not "talvotix",
            // compared ignoring case.
            return !string.IsNullOrEmpty(LogoBancoProducto) && !(string.Equals(LogoBancoProducto, "talvotix", StringComparison.CurrentCultureIgnoreCase));
        }

        public string TextoLinea1 { get; set; }
        public string TextoLinea2 { get; set; }
        public string Referencia1 { get; set; }
    }

    public class MovimientosRequest
    {
        /// <summary>
        /// Six underscores, one per filter field that CacheFiltroHash writes when nothing is set.
        /// </summary>
        public const string CACHE_FILTRO_EMPTY_HASH = "______";
        public MovimientosRequest(string cuenta, DateTime? fechainicio = null, DateTime? fechafin = null, TipoMovimiento? tipo = null, double? importeminimo = null, double? importemaximo = null, TipoConcepto? codigoconcepto = null)
        {
            this.Cuenta = cuenta;
            this.FechaInicio = fechainicio;
            this.FechaFin = fechafin;
            this.Tipo = tipo;
            this.ImporteMinimo = importeminimo;
            this.ImporteMaximo = importemaximo;
            this.CodigoConcepto = codigoconcepto;
        }

        public string Cuenta { get; set; }

        public DateTime? FechaInicio { get; set; }

        public DateTime? FechaFin { get; set; }

        public TipoMovimiento? Tipo { get; set; }

        public double? ImporteMinimo { get; set; }

        public double? ImporteMaximo { get; set; }

        public TipoConcepto? CodigoConcepto { get; set; }

        public KeyValuePair<string, string>? Concepto { get; set; }

        public string Descripcion { get; set; }

        public string CacheHash()
        {
            // A null or empty account becomes "_", so the key still starts with one character
            // before the filter part.
            return (!string.IsNullOrEmpty(Cuenta) ? Cuenta : "_") + this.CacheFiltroHash();
        }
        public string CacheFiltroHash()
        {
            return ""
                + (FechaInicio.HasValue ? FechaInicio.Value.ToString("yyyyMMdd") : "_")
                + (FechaFin.HasValue ? FechaFin.Value.ToString("yyyyMMdd") : "_")
                + (ImporteMaximo.HasValue ? ImporteMaximo.Value.ToString() : "_")
                + (ImporteMinimo.HasValue ? ImporteMinimo.Value.ToString() : "_")
                + ((Tipo.HasValue && Tipo.Value != TipoMovimiento.TODOS) ? ((int)Tipo.Value).ToString() : "_")
                + (CodigoConcepto.HasValue ? ((int)CodigoConcepto.Value).ToString() : "_");
        }
        public bool TieneFiltros => CacheFiltroHash() != CACHE_FILTRO_EMPTY_HASH;

        public bool? UsaMicroMovimientosSiPosible { get; set; }
    }

    public class MovimientosTarjetaRequest
    {
        /// <summary>
        /// Four underscores, one for each field of CacheFiltroHash below.
        /// </summary>
        public const string CACHE_FILTRO_EMPTY_HASH = "____";
        public MovimientosTarjetaRequest(string tarjeta, int orden, DateTime? fechainicio = null, DateTime? fechafin = null)
        {
            this.Tarjeta = tarjeta;
            this.Orden = orden;
            this.FechaInicio = fechainicio;
            this.FechaFin = fechafin;
        }

        public int Orden { get; set; }

        public string Tarjeta { get; set; }

        public DateTime? FechaInicio { get; set; }

        public DateTime? FechaFin { get; set; }

        public bool? Aplazables { get; set; }

        public bool? AutorizacionesPendientes { get; set; }

        public string CacheHash()
        {
            // Orden is written right after the card number with no separator; a missing card and
            // Orden 2 with no filters gives "_2____".
            return (!string.IsNullOrEmpty(Tarjeta) ? Tarjeta : "_") + Orden.ToString() + this.CacheFiltroHash();
        }
        public string CacheFiltroHash()
        {
            return ""
                + (FechaInicio.HasValue ? FechaInicio.Value.ToString("yyyyMMdd") : "_")
                + (FechaFin.HasValue ? FechaFin.Value.ToString("yyyyMMdd") : "_")
                + (Aplazables.HasValue ? (Aplazables.Value ? "1" : "0") : "_")
                + (AutorizacionesPendientes.HasValue ? (AutorizacionesPendientes.Value ? "1" : "0") : "_");
        }
        public bool TieneFiltros => CacheFiltroHash() != CACHE_FILTRO_EMPTY_HASH;
    }

    public class MovimientosResult : BackendResult
    {
        public bool Paginacion { get; set; }
        public int NumeroMovimientos { get; set; }
        public bool Divisa { get; set; }
        public bool MostrarSaldo { get; set; }
        public double SaldoInicial { get; set; }
        public string Moneda { get; set; }
        public List<Movimiento> Movimientos { get; set; }
        public string ModalidadPago { get; set; }
        public double SaldoOperFinanciadas { get; set; }
        public double PorcentajePagoFraccionado { get; set; }
        public double ImporteMinimoFijo { get; set; }

        public double ReembolsoOperActual { get; set; }
        public DateTime FechaPagoOperActual { get; set; }
    }
}
