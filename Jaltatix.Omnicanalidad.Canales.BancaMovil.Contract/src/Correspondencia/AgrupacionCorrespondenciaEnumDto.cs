/*
 * Correspondence groupings: -1 for other documents, 0 for all, then codes up to 20 with gaps at
 * 10, 17 and 18.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public enum AgrupacionCorrespondenciaEnumDto
    {
        OTROSDOCUMENTOS = -1,
        TODAS = 0,
        AHORRO = 1,
        FONDOS = 2,
        PLANES = 3,
        VALORES = 4,
        TARJETAS = 5,
        PRESTAMOS = 6,
        SEGUROSAHORRO = 7,
        CARTERA = 8,
        AHORROYFINANCIACION = 9,
        RECIBOS = 11,
        CONTRATOS = 12,
        EXTRACTOS = 13,
        INFORMACIONFISCAL = 14,
        FONDOSYPLANES = 15,
        TRANSFERENCIAS = 16,
        BANCADIGITAL = 19,
        CERTIFICADOS = 20,
        /// <summary>
        /// Mes follows CERTIFICADOS (20), so it is 21.
        /// </summary>
        Mes
    }
}
