/*
 * Request with an optional private-banking flag; null leaves it unspecified.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class GetContadoresRequest
    {
        public bool? EsBancaPrivada { get; set; }
    }
}
