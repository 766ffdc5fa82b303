/*
 * Paged query of financeable movements for one card, giving the page number and records per page.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class GetTarjetasMovimientosFinanciablesRequest
    {
        public string Tarjeta { get; set; }
        public int Pagina { get; set; }
        public int RegistrosPagina { get; set; }
    }
}
