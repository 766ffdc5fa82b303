/*
 * Direct-debit kinds 1-4, with SEPA_CORE aliasing Core; Pago to Emisiva follow as 5-8.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public enum TipoDomiciliacion
    {
        Core = 1,
        SEPA_CORE = Core,
        N19 = 2,
        B2B = 3,
        Vacio = 4,
        Pago,
        Vigente,
        Vencimiento,
        Emisiva
    }
}
