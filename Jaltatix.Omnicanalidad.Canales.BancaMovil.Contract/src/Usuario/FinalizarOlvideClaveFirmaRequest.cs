/*
 * Sets a new signing key using an SMS key and the IdProcesoSca carried by
 * IniciarOlvideClaveFirmaResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class FinalizarOlvideClaveFirmaRequest
    {
        public string NuevaClaveFirma { get; set; }
        public string ClaveSms { get; set; }
        public string IdProcesoSca { get; set; }
    }
}
