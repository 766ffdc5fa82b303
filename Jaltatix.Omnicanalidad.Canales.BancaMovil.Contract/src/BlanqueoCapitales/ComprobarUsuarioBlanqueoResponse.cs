/*
 * Returns only whether the user Blanqueo check was validated.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.BlanqueoCapitales
{
    public class ComprobarUsuarioBlanqueoResponse
    {
        public bool BlanqueoValidado { get; set; }
    }
}
