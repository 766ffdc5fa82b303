/*
 * Delete-message result: one deleted flag added to the BaseApiResponse members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class BorrarMensajeResponse : BaseApiResponse
    {
        public bool Borrado { get; set; }
    }
}
