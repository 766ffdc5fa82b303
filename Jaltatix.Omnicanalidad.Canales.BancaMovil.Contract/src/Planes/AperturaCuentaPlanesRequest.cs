/*
 * Request body for opening a plans account, carrying only the linked account.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class AperturaCuentaPlanesRequest
    {
        public string CuentaAsociada { get; set; }
    }
}
