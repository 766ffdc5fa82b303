/*
 * Extends IniciarOperacionResponse with one extra operation identifier string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil
{
    public class IniciarOperacionModificacionAgendaMovilResponse : IniciarOperacionResponse
    {
        #region Propiedades
        public string IdOperacionSinSimulacion { get; set; }
        #endregion
    }
}
