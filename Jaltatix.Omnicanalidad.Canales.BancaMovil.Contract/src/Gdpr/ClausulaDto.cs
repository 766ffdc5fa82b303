/*
 * Records one clause by Identificador together with whether it was accepted.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public class ClausulaDto
    {
        public bool Aceptada { get; set; }
        public string Identificador { get; set; }
    }
}
