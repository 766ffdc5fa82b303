/*
 * Catalogue entry pairing a TipoOperativa value with its display name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente
{
    public class Operativa
    {
        public TipoOperativa TipoOperativa { get; set; }

        public string Nombre { get; set; }
    }
}
