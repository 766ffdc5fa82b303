/*
 * Result of opening a plans account, extending BaseApiResponse with the resulting CuentaPlanes
 * identifier.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class AperturaCuentaPlanesResponse : BaseApiResponse
    {
        public string CuentaPlanes { get; set; }
    }
}
