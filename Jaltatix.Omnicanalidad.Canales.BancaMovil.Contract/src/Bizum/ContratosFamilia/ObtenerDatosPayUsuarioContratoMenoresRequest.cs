/*
 * Carries only the user login whose data is requested.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia
{
    public class ObtenerDatosPayUsuarioContratoMenoresRequest
    {
        public string UserLogin { get; set; }
    }
}
