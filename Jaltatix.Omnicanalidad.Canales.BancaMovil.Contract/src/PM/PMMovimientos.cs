using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM
{
    /// <summary>
    /// One account movement as shown in the app; Registros holds the raw records from which
    /// Aplazable is derived.
    /// </summary>
    public class PMMovimientoCuenta
    {
        public bool TieneDocumento { get; set; }
        public string ConceptoMovimiento { get; set; }
        public TipoConcepto CodigoConcepto { get; set; }
        public string Concepto { get; set; }
        public DateTime FechaOperacion { get; set; }
        public DateTime FechaValor { get; set; }
        public string NumeroDocumento { get; set; }
        public Double Importe { get; set; }
        public Double Saldo { get; set; }
        public string Moneda { get; set; }
        /// <summary>
        /// Aplazable depends on the values inside this list, so it must keep the records as
        /// received.
        /// </summary>
        public List<string> Registros { get; set; }

        /// <summary>
        /// Indica si el movimiento es aplazable a través de mTANDIA (CANUME [1..92] y MOCAAP [S, s] dentro del listado de registros.)
        /// </summary>
        public bool Aplazable { get; set; }

        /// <summary>
        /// Clave para invocar el PFM
        /// </summary>
        public string IdMovimientoPFM { get; set; }

        /// <summary>
        /// Número de movimiento dentro de la cuenta, necesario para Aplazar realizar aplazamientos.
        /// </summary>
        [JsonIgnore]
        public long NumeroMovimiento { get; set; }

        /// <summary>
        /// Linea 1 del texto por defecto
        /// </summary>
        public string TextoLinea1 { get; set; }

        /// <summary>
        /// Linea 2 del texto por defecto
        /// </summary>
        public string TextoLinea2 { get; set; }


        /// <summary>
        /// Serialized to the client, unlike NumeroMovimiento, which stays server side.
        /// </summary>
        public string Referencia1 { get; set; }
    }

    /// <summary>
    /// Every filter is optional; a null field leaves that criterion out of the search.
    /// </summary>
    public class PMGetCuentaMovimientosRequest
    {
        public string Cuenta { get; set; }
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public PMTipoMovimientoCuenta? Tipo { get; set; }
        public double? ImporteMinimo { get; set; }
        public double? ImporteMaximo { get; set; }
        public TipoConcepto? CodigoConcepto { get; set; }
        /// <summary>
        /// Indica si se quieren los microimpulsos no
        /// </summary>
        public bool? UsaMicroMovimientosSiPosible { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// Pagina and ElementosPagina only take effect together; leaving either null asks for no
        /// paging.
        /// </summary>
        public int? Pagina { get; set; }
        public int? ElementosPagina { get; set; }
    }

    /// <summary>
    /// Paginacion tells the client whether more pages exist beyond Movimientos.
    /// </summary>
    public class PMGetCuentaMovimientosResponse
    {
        public bool Paginacion { get; set; }
        public int NumeroMovimientos { get; set; }
        public bool Divisa { get; set; }
        public bool MostrarSaldo { get; set; }
        public double SaldoInicial { get; set; }
        public string Moneda { get; set; }
        /// <summary>
        /// NumeroMovimientos is the total count and can exceed the number of items in this page.
        /// </summary>
        public IEnumerable<PMMovimientoCuenta> Movimientos { get; set; }
    }

    public class PMGetBeltelinCuentaMovimientosRequest
    {
        /// <summary>
        /// Validated through data annotations, so a request without an account fails before any
        /// lookup.
        /// </summary>
        [Required]
        public string Cuenta { get; set; }
    }

    public class PMGetBeltelinTarjetaMovimientosRequest
    {
        [Required]
        public string Tarjeta { get; set; }

        public int Orden { get; set; }
    }   

    public class PMGetBeltelinCuentaMovimientosResponse : PMGetCuentaMovimientosResponse
    {
    }

    /// <summary>
    /// Same shape as PMGetTarjetaMovimientosResponse, but the financed-operation fields have
    /// internal setters, so only this assembly or the JSON reader can fill them.
    /// </summary>
    public class PMGetBeltelinTarjetaMovimientosResponse
    {
        public PMTipoUsuario Contrato { get; set; }
        public DateTime Fecha { get; set; }
        public string Modalidad { get; set; }
        public PMTipoTarjetaDto TipoTarjeta { get; set; }
        public double LimiteMensual { get; set; }
        public double SaldoInicial { get; set; }
        public double PendienteAutorizacion { get; set; }
        public string SignoSaldoInicial { get; set; }
        public double Dispuesto { get; set; }
        public double Disponible { get; set; }
        public string Tarjeta { get; set; }
        public int NumeroOrden { get; set; }
        public IEnumerable<PmMovimientoTarjetaDto> Movimientos { get; set; }

        /// <summary>
        /// These fields keep an internal setter and are marked with JsonProperty so that they are
        /// filled when the JSON is read outside this assembly.
        /// </summary>
        [JsonProperty]
        public double SaldoOperFinanciadas { get; internal set; }
        [JsonProperty]
        public double PorcentajePagoFraccionado { get; internal set; }
        [JsonProperty]
        public double ImporteMinimoFijo { get; internal set; }
        [JsonProperty]
        public DateTime FechaPagoOperActual { get; internal set; }
        [JsonProperty]
        public double ReembolsoOperActual { get; internal set; }
    }
        
    /// <summary>
    /// Orden set to -1 asks for descending order; TipoTarjeta selects which card kind the number
    /// refers to.
    /// </summary>
    public class PMGetTarjetaMovimientosRequest
    {
        /// <summary>
        /// Fecha inicio de movimientos en caso de existir
        /// </summary>
        public DateTime? FechaInicio { get; set; }
        /// <summary>
        /// Fecha fin de movimientos en caso de existir
        /// </summary>
        public DateTime? FechaFin { get; set; }
        /// <summary>
        /// Numero de tarjeta
        /// </summary>
        public string Tarjeta { get; set; }
        /// <summary>
        /// Orden de los movimientos, -1 descendente 
        /// </summary>
        public int Orden { get; set; }

        public PMTipoTarjetaDto TipoTarjeta { get; set; }
    }

    /// <summary>
    /// Card statement header together with its movements; SignoSaldoInicial carries the sign apart
    /// from the amount.
    /// </summary>
    public class PMGetTarjetaMovimientosResponse
    {
        public PMTipoUsuario Contrato { get; set; }
        public DateTime Fecha { get; set; }
        public string Modalidad { get; set; }
        public PMTipoTarjetaDto TipoTarjeta { get; set; }
        public double LimiteMensual { get; set; }
        public double SaldoInicial { get; set; }
        public double PendienteAutorizacion { get; set; }
        public string SignoSaldoInicial { get; set; }
        public double Dispuesto { get; set; }
        public double Disponible { get; set; }
        public string Tarjeta { get; set; }
        public int NumeroOrden { get; set; }
        public List<PmMovimientoTarjetaDto> Movimientos { get; set; }

        public double SaldoOperFinanciadas { get; set; }
        public double PorcentajePagoFraccionado { get; set; }
        public double ImporteMinimoFijo { get; set; }
        public DateTime FechaPagoOperActual { get; set; }
        public double ReembolsoOperActual { get; set; }
    }

    /// <summary>
    /// The amount is unsigned and Signo gives its direction; FechaPago is kept as text, unlike
    /// FechaValor.
    /// </summary>
    public class PmMovimientoTarjetaDto
    {
        public DateTime FechaOperacion { get; set; }
        public string Concepto { get; set; }
        public string ConceptoLineaExtra { get; set; }
        public bool PendienteAutorizar { get; set; }
        public double Importe { get; set; }
        public string Signo { get; set; }
        public string Asterisco { get; set; }
        public string FechaPago { get; set; }
        public DateTime FechaValor { get; set; }
        public bool Aplazable { get; set; }
        public bool Financiado { get; set; }
        /// <summary>
        /// MinMeses and MaxMeses bound the deferral term when Aplazable is true.
        /// </summary>
        public int MaxMeses { get; set; }
        public int MinMeses { get; set; }
        public string NumMovimiento { get; set; }
        public string Perioricidad { get; set; }
        public double Saldo { get; set; }
        public string SignoSaldo { get; set; }
        /// <summary>
        /// Clave de movimiento para invocar a la PFM
        /// </summary>
        public string IdMovimientoPFM { get; set; }
    }
}
