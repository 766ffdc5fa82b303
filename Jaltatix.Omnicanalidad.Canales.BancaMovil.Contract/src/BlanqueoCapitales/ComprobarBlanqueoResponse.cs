/*
 * A single flag telling whether the Blanqueo check passed.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.BlanqueoCapitales
{
    public class ComprobarBlanqueoResponse
    {
        public bool BlanqueoValidado { get; set; }
    }
}
