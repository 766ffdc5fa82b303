/*
 * Reports whether a recommended fund exists, alongside its value key and fund detail.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetFondoRecomendadoResponse
    {
        public bool TieneFondoRecomendado { get; set; }
        public string ClaveValor { get; set; }
        public Fondo Detalle { get; set; }
	}
}
