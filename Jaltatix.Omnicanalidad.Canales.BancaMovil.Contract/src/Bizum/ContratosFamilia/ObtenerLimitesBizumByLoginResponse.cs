/*
 * Limit answer with the user name, a ConceptoProductoBizum value and its description, and the
 * total limit as a float.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia
{
    public class ObtenerLimitesBizumByLoginResponse : BaseApiResponse
    {
        public string NombreUsuario { get; set; }
        public ConceptoProductoBizum ConceptoProductoBizum { get; set; }
        public string DescripcionConcepto { get; set; }
        public float TotalLimite { get; set; }
    }
}
