/*
 * Undo-delete result: one flag added to the BaseApiResponse members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class DesborrarMensajeResponse : BaseApiResponse
    {
        public bool Desborrado { get; set; }
    }
}
