/*
 * Returns a single flag for whether the delete took place.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public class BorrarPagoTasasTributosRecibosResponse
    {
        public bool Borrada { get; set; }
    }
}
