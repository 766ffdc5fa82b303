/*
 * Fund operation kinds 0-7; 0 has three names and 1 has two.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum TipoOperacionFondos
    {
        Compra = 0,
        Suscripción = Compra,
        Suscripcion = Suscripción,
        Venta = 1,
        Reembolso = Venta,
        Traspaso = 2,
        AportacionSistematica = 3,
        ReembolsoSistematico = 4,
        Reedicion = 5,
        AltaCuenta = 6,
        TraspasoExterno = 7,
        /// <summary>
        /// Follows TraspasoExterno (7), so it is 8.
        /// </summary>
        Traspaso_Entre_Siefores
    }
}
