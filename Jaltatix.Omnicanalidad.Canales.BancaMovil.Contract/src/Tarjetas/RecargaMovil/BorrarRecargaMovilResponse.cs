/*
 * Result of deleting a mobile top-up, with a Borrada flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil
{
    public class BorrarRecargaMovilResponse : BaseApiResponse
    {
        public bool Borrada { get; set; }
    }
}
