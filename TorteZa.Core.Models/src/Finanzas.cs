using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Core.Models
{
    // OLD - MIGRACION 
    public class OldAgrupacion
    {
        public double Neto { get; set; }
        public double TotalPositivo { get; set; }
        public double TotalNegativo { get; set; }
        public DateTime Fecha { get; set; }

        public OldAgrupacion() { }

        public OldAgrupacion(Agrupacion a) {
            Neto = a.Neto;
            TotalPositivo = a.TotalPositivo;
            TotalNegativo = a.TotalNegativo;
            Fecha = a.Fecha;
        }
    }

    public class OldFiltro
    {
        public OldFiltro() { }
        public OldFiltro(Filtro f)
        {
            FromDate = f.FromDate;
            ToDate = f.ToDate;
            IdsCategorias = f.IdsCategorias;
            TiposCategorias = f.TiposCategorias;
            IdsComercios = f.IdsComercios;
            IdsProductoPFM = f.IdProductoPFM;
        }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public List<string> IdsCategorias { get; set; }
        public List<string> TiposCategorias { get; set; }
        public List<string> IdsProductoPFM { get; set; }
        public List<int> IdsComercios { get; set; }
    }

    public class PeriodicidadFinanzas {

        public PeriodicidadFinanzas() { }
        /// <summary>
        /// Both dates come from separate reads of DateTime.Now in local time, so FechaFin can end
        /// up a few ticks after FechaInicio instead of exactly equal.
        /// </summary>
        public PeriodicidadFinanzas(TipoPeriodicidad tipoPeriodicidad) {
            TipoPeriodicidad = tipoPeriodicidad;
            FechaInicio = DateTime.Now;
            FechaFin = DateTime.Now;
        }

        /// <summary>
        /// Stores the range as given; nothing checks that fechaInicio is not after fechaFin.
        /// </summary>
        public PeriodicidadFinanzas(TipoPeriodicidad tipoPeriodicidad, DateTime fechaInicio, DateTime fechaFin) {
            TipoPeriodicidad = tipoPeriodicidad;
            FechaInicio = fechaInicio;
            FechaFin = fechaFin;
        }

        public TipoPeriodicidad TipoPeriodicidad { get; set; }
        public DateTime FechaInicio { get; set; }
        public DateTime FechaFin { get; set; }
    }

    public class TodosProductosPFM
    {
        public List<PFMProducto> Cuentas { get; set; }
        public List<PFMProducto> Tarjetas { get; set; }
        public List<PFMProducto> Valores { get; set; }
        public List<PFMProducto> Fondos { get; set; }
        public List<PFMProducto> Prestamos { get; set; }
        public List<PFMProducto> Pensiones { get; set; }
        public IEnumerable<OldProductoPosicion> Productos { get; set; }

        public TodosProductosPFM() { }
        /// <summary>
        /// Enumerable.Select throws ArgumentNullException if any of the seven response collections
        /// is null, so every one must be present, even if empty. ToList builds each list once here
        /// rather than on every read.
        /// </summary>
        public TodosProductosPFM(ProductosResponse response)
        {
            Cuentas = response.Cuentas.Select(c => new PFMProducto(c)).ToList();
            Tarjetas = response.Tarjetas.Select(c => new PFMProducto(c)).ToList();
            Valores = response.Valores.Select(c => new PFMProducto(c)).ToList();
            Fondos = response.Fondos.Select(c => new PFMProducto(c)).ToList();
            Prestamos = response.Prestamos.Select(c => new PFMProducto(c)).ToList();
            Pensiones = response.Pensiones.Select(c => new PFMProducto(c)).ToList();
            Productos = response.Productos.Select(p => new OldProductoPosicion(p)).ToList();
        }
    }
    public class PFMProducto
    {

        public PFMProducto() { }
        public PFMProducto(PfmProducto p)
        {
            this.Deshabilitado = p.Deshabilitado;
            // The PFM id is kept in its string form, so any later comparison against it is a text
            // comparison.
            this.IdProductoPFM = p.IdProductoPFM.ToString();
            this.IdProductoInterno = p.IdProductoInterno;
            this.Actualizado = p.Actualizado;
        }
        public bool Deshabilitado { get; set; }
        public string IdProductoPFM { get; set; }
        public string IdProductoInterno { get; set; }
        public bool Actualizado { get; set; }

        /// <summary>
        /// For CUENTA and CREDITOS the product's IdProductoInterno must not be null, because its
        /// Length is read. When it is exactly 15 characters, only its first 13 are compared; ids of
        /// any other length are compared whole.
        /// </summary>
        public bool AreEqualIds(Producto producto) {
            if (producto.Tipo == TipoProducto.CUENTA || producto.Tipo == TipoProducto.CREDITOS)
            {
                // Example: the 15-character id "123456789012345" becomes "1234567890123" and
                // matches a stored "1234567890123". A 14-character id is compared unchanged.
                var pos = producto.IdProductoInterno.Length == 15 ? producto.IdProductoInterno.Substring(0, 13) : producto.IdProductoInterno;
                return pos == this.IdProductoInterno;
            }
            else
            {
                // Other product types need an exact ordinal match, and a null product id returns
                // false even when this.IdProductoInterno is also null.
                return producto.IdProductoInterno != null && producto.IdProductoInterno == this.IdProductoInterno;
            }
        }
    }

    public class OldSerie
    {
        public double Neto { get; set; }
        public double Media { get; set; }

        public IEnumerable<OldAgrupacion> Agrupaciones { get; set; }
        public IEnumerable<PFMTransaccion> Transacciones { get; set; }

        /// <summary>
        /// Produces the same zero totals and empty lists as the parameterless constructor.
        /// </summary>
        public static OldSerie CreateEmpty()
        {
            return new OldSerie()
            {
                Media = 0,
                Neto = 0,
                Agrupaciones = new List<OldAgrupacion>(),
                Transacciones = new List<PFMTransaccion>()
            };
        }
        public OldSerie() {
            Media = 0;
            Neto = 0;
            Agrupaciones = new List<OldAgrupacion>();
            Transacciones = new List<PFMTransaccion>();
        }
        /// <summary>
        /// A null s.Agrupaciones or s.Transacciones throws ArgumentNullException at once. Both
        /// properties stay deferred LINQ projections, so each enumeration reads s again and builds
        /// new objects, and changes made to items from one pass are not seen in the next.
        /// </summary>
        public OldSerie(Serie s)
        {
            Neto = s.Neto;
            Media = s.Media;
            Agrupaciones = s.Agrupaciones.Select(a => new OldAgrupacion(a));
            Transacciones = s.Transacciones.Select(t => new PFMTransaccion(t));
        }
    }
    /// <summary>
    /// Holds a month count, an amount with its currency code and an interest value; since the
    /// constructor is empty, each property starts at zero or null.
    /// </summary>
    public class CondicionesAplazamiento
    {
        public int MaximoMeses { get; set; }
        public double MaximoImporte { get; set; }
        public string Moneda { get; set; }

        public double Interes { get; set; }

        public CondicionesAplazamiento() { }
    }

    public class DatosOperacionOriginalAplazamiento
    {
        public string NombreCuenta { get; set; }
        public string NumeroCuenta { get; set; }
        public string Concepto { get; set; }
        public double Importe { get; set; }
        public string Moneda { get; set; }
        public DateTime FechaOperacion { get; set; }

        public DatosOperacionOriginalAplazamiento() { }
    }

    /// <summary>
    /// Unlike the numeric rates and amounts, ComisionApertura and FormaPago are strings, so their
    /// text is carried as is and never used in arithmetic.
    /// </summary>
    public class DatosOperacionAplazamientoPreFirma
    {
        public string NumeroCuentaOrigen { get; set; }
        public string Concepto { get; set; }
        public DateTime FechaOperacion { get; set; }
        public double Importe { get; set; }
        public string Moneda { get; set; }
        public int PlazoMeses { get; set; }
        public double TipoInteres { get; set; }
        public double TAE { get; set; }
        public double CuotaMensual { get; set; }
        public string ComisionApertura { get; set; }
        public string FormaPago { get; set; }
        public double InteresDemora { get; set; }
        public string NumeroCuentaAsociada { get; set; }

        public DatosOperacionAplazamientoPreFirma() { }
    }

    /// <summary>
    /// Shares many fields with DatosOperacionAplazamientoPreFirma but does not inherit from it, so
    /// values have to be copied explicitly between the two. Unassigned DateTime fields stay at
    /// DateTime.MinValue.
    /// </summary>
    public class DatosOperacionAplazamientoFirmado
    {
        public string NumeroOperacion { get; set; }
        public string NumeroPrestamo { get; set; }
        public string Oficina { get; set; }
        public string NumeroCuentaAsociada { get; set; }
        public double Importe { get; set; }
        public string Moneda { get; set; }
        public int PlazoMeses { get; set; }
        public double TipoInteres { get; set; }
        public double TAE { get; set; }
        public double CuotaMensual { get; set; }
        public DateTime FechaPrimeraCuota { get; set; }
        public DateTime FechaUltimaCuota { get; set; }
        public string Usuario { get; set; }
        public string ComisionApertura { get; set; }
        public string FormaPago { get; set; }
        public double InteresDemora { get; set; }
        public bool ContratoDisponible { get; set; }

        public DatosOperacionAplazamientoFirmado() { }
    }
}
