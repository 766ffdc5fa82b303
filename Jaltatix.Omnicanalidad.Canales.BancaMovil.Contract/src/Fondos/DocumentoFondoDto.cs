/*
 * Names a fund document and its Url, and flags whether the client must accept it.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class DocumentoFondoDto
    {
        public string Nombre { get; set; }
        public string Url { get; set; }
        public bool RequiereAceptacionCliente { get; set; }
    }
}
