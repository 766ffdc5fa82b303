/*
 * Begins a signing-key change with the user and current key.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class IniciarCambioClaveFirmaRequest
    {
        public string Usuario { get; set; }
        public string ClaveFirma { get; set; }
    }
}
