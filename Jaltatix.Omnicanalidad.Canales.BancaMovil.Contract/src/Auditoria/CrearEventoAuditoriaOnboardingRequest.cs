/*
 * Audit request that inherits every CrearEventoAuditoriaRequest field and adds a Ticket string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria
{
    public class CrearEventoAuditoriaOnboardingRequest : CrearEventoAuditoriaRequest
    {
        public string Ticket { get; set; }
        
    }
}
