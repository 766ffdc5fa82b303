/*
 * Origin codes 0-8 for a fund query, with NoDefinido at 0 as the default.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum OrigenLlamadaGetFondos
    {
        NoDefinido = 0,
        BuscadorDatosGenerales = 1,
        RentabilidadActual = 2,
        RentabilidadHistorica = 3,
        Comparador = 4,
        CompraFondos = 5,
        VentaFondos = 6,
        TrapasoFondos = 7,
        AnularSuscripcion = 8
    }
}
