/*
 * Carries the result of a fund signing step: its EstadoFirma state, plus a title and message to
 * show.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class BaseFirmaFondos
    {
        public EstadoFirmaFondos EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
    }
}
