/*
 * Plans list request, carrying only the account string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class GetListadoPlanesRequest
    {
        public string Cuenta { get; set; }
    }
}
