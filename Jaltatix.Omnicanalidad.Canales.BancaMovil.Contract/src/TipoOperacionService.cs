/*
 * Defines three operation and movement enums whose values are plain integers, so inserting or
 * reordering members changes what stored or serialized numbers mean.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    /// <summary>
    /// Numbered explicitly from 1, so 0 matches no operation.
    /// </summary>
    public enum TipoOperacionService
    {
        Transferencia = 1,
        /// <summary>
        /// These aliases all share value 1, so parsing any of these names gives the same operation.
        /// </summary>
        TRANSFERENCIA = Transferencia,
        Transferencias = Transferencia,
        TransferenciasSimples = Transferencia,
        Traspaso = 2,
        Traspasos = Traspaso,
        TraspasoEntreCuentas = Traspaso,
        TraspasoCuentaTarjeta = 3,
        TraspasoTarjetaACuenta = 4,
        TraspasoTarjetaATarjeta = 5,
        TraspasoCuentaATarjeta = 6,
        ActivarTarjeta = 7,
        ApagarTarjeta = 8,
        BloquearTarjeta = 9,
        CambiarLimitesTarjeta = 10,
        CambiarModoPagoTarjeta = 11,
        ConsultarPinTarjeta = 12,
        /// <summary>
        /// Numbering continues implicitly from 12, so this member is 13 and each later one adds
        /// one, ending with Recarga_Tarjetas at 25.
        /// </summary>
        IngresoBoletaMicrosoft,
        IngresoBoletaMicrosoftCargoCuenta,
        BoletaEspeciales,
        BoletaEspecialesI,
        BoletaEspecialesSC,
        BoletaEspecialesIC,
        PagoTransferencia,
        PagoTransferenciaEspana,
        PagoTransferenciaExtranjero,
        PagoCajaVerde,
        PagoBoleta,
        TraspasoDesdeCuenta,
        Recarga_Tarjetas
    }

    /// <summary>
    /// Numbered implicitly from 0; reordering the members changes the stored values.
    /// </summary>
    public enum TipoMovimiento
    {
        TransferenciaSepa,
        TransferenciaInmediata,
        TransferenciaUrgente,
        TransferenciaInternacional,
        Traspaso
    }

    public enum TipoMovimientoDto
    {
        Todo,
        Transferencias,
        Traspasos
    }
}
