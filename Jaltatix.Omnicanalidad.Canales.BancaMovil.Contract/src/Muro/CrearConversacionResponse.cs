/*
 * Returns the Guid assigned to the newly created conversation.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class CrearConversacionResponse
    {
        public System.Guid IdConversacion { get; set; }
    }
}
