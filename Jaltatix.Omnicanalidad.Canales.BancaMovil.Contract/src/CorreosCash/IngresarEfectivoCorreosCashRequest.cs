/*
 * Request to register a cash deposit, carrying only the sender data.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class IngresarEfectivoCorreosCashRequest
    {
        public DatosUsuario DatosUsuario { get; set; }
    }
}
