/*
 * Models a customer's global position as a tree of plain data: ProductosPosicionGlobal holds five
 * category objects, each with named lists of product entries, plus the ErrorCyvelin flag. Every
 * entry shares the PosicionGlobalCuentaPerfiladaDto fields. Fund lists use a subclass that nests
 * sub-products, employment plans add a plan type, and SegurosCyvelin uses an insurance subclass.
 * Nothing here fills or validates data, so any list stays null until set, and readers must tell a
 * missing list apart from an empty one.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using System.Collections.Generic;

namespace TorteZa.Core.JaltatixManagers
{
    public class ProductosPosicionGlobal
    {
        /// <summary>
        /// A public field, not a property like its siblings, so code that reflects over properties
        /// only will not see it.
        /// </summary>
        public bool ErrorCyvelin;
        public AhorroDto Ahorro { get; set; }
        public InversionDto Inversion { get; set; }
        public FinanciacionDto Financiacion { get; set; }
        public SegurosDto Seguros { get; set; }
        public ComercioExteriorDto ComercioExterior { get; set; }
    }

    public class AhorroDto
    {
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> Depositos { get; set; }
    }

    /// <summary>
    /// Fondos and CarterasFondos use the fund subclass and PlanesEmpleo uses the employment-plan
    /// subclass; every other list here uses the base entry type.
    /// </summary>
    public class InversionDto
    {
        public IEnumerable<PosicionGlobalCuentaFondosPerfiladaDto> Fondos { get; set; }
        public IEnumerable<PosicionGlobalCuentaFondosPerfiladaDto> CarterasFondos { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> PlanesAhorro { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> PlanesPension { get; set; }
        public IEnumerable<PosicionGlobalPlanEmpleoCuentaDto> PlanesEmpleo { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> Valores { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> Otros { get; set; }
    }

    /// <summary>
    /// All ten lists share the base entry type. Otros appears here and in three other categories,
    /// as a separate list each time.
    /// </summary>
    public class FinanciacionDto
    {
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> Multiproductos { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> Avales { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> LineasDescuento { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> Confirming { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> Factoring { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> Leasing { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> Renting { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> Prestamos { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> ReciboEstable { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> Otros { get; set; }
    }

    public class SegurosDto
    {
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> SegurosRiesgo { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> PlanesPrevision { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> SegurosAhorroInversion { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> SegurosAhorroSistematico { get; set; }
        /// <summary>
        /// SegurosCyvelin is the one list using the insurance shape with policy, status and expiry
        /// data.
        /// </summary>
        public IEnumerable<PosicionGlobalSeguroPerfiladoDto> SegurosCyvelin { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> SegurosFondosMultifondos { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> SegurosPlanesPensiones { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> SegurosPlanesEmpleo { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> Otros { get; set; }
    }

    /// <summary>
    /// Four lists, all of the base entry type.
    /// </summary>
    public class ComercioExteriorDto
    {
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> CreditosDocumentarios { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> SegurosCambio { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> CobrosPagosNacionalesInternacionales { get; set; }
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> Otros { get; set; }
    }

    /// <summary>
    /// Saldo and Limite are non-nullable decimals that read 0 when unset, while Orden is nullable
    /// and stays null without a value. TipoPrestamo sits on every entry, whatever list holds it.
    /// </summary>
    public class PosicionGlobalCuentaPerfiladaDto
    {
        public string Alias { get; set; }
        public int? Orden { get; set; }
        public bool EsOperable { get; set; }
        public string NombreProducto { get; set; }
        public string Numero { get; set; }
        public decimal Saldo { get; set; }
        public decimal Limite { get; set; }
        public string ClaseCuenta { get; set; }
        public string SubClaseCuenta { get; set; }
        public bool SinInformacionSaldo { get; set; }
        public bool Oculto { get; set; }
        public bool EsConsultable { get; set; }
        public TipoPrestamo TipoPrestamo { get; set; }
    }

    public class PosicionGlobalCuentaFondosPerfiladaDto : PosicionGlobalCuentaPerfiladaDto
    {
        /// <summary>
        /// Typed as the base entry, so reaching subclass members of a sub-product needs a cast.
        /// Nesting can repeat, since a fund entry may itself appear here.
        /// </summary>
        public IEnumerable<PosicionGlobalCuentaPerfiladaDto> SubProductos { get; set; }
    }

    public class PosicionGlobalPlanEmpleoCuentaDto : PosicionGlobalCuentaPerfiladaDto
    {
        public TipoPlanEmpleo TipoPlanEmpleo { get; set; }
    }

    public class PosicionGlobalSeguroPerfiladoDto : PosicionGlobalCuentaPerfiladaDto
    {
        public string Estado { get; set; }
        /// <summary>
        /// Kept as a string, so any date parsing or comparison is left to the code that reads it.
        /// </summary>
        public string FechaVencimiento { get; set; }
        public Ramo Ramo { get; set; }
        public string NumeroAutorizaciones { get; set; }
        public string NumeroPoliza { get; set; }
        public string NumeroCertificado { get; set; }
        public string Companya { get; set; }
        public string Origen { get; set; }
        public string Moda { get; set; }
    }
}
