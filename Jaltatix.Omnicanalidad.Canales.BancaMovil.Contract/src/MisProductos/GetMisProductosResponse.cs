using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PosiciconGlobal;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos
{
    /// <summary>
    /// ErrorCyvelin flags that part of the insurance data could not be retrieved.
    /// </summary>
    public class GetMisProductosResponse : BaseApiResponse
    {
        public AhorroDto Ahorro { get; set; }

        public InversionDto Inversion { get; set; }

        public FinanciacionDto Financiacion { get; set; }

        public SegurosDto Seguros { get; set; }

        public ComercioExteriorDto ComercioExterior { get; set; }

        public bool ErrorCyvelin { get; set; }
    }
}
