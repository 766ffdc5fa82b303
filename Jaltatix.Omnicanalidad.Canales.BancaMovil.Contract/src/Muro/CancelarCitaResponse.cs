/*
 * Reports with a single flag whether the appointment was cancelled.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class CancelarCitaResponse
    {
        public bool Cancelada { get; set; }
    }
}
