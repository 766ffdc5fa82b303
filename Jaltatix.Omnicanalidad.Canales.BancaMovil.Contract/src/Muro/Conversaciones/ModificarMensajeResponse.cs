/*
 * Edit response; Actualizado tells whether the message was updated.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones
{
    public class ModificarMensajeResponse : BaseApiResponse
    {
        public bool Actualizado { get; set; }
    }
}
