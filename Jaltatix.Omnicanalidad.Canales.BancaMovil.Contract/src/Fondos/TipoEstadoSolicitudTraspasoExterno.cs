/*
 * External transfer request states 1-6, with Contabilizada aliasing AceptadaYLiquidada at 5; 0 is
 * unnamed.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum TipoEstadoSolicitudTraspasoExterno
    {
        RegistradaYPdteEnviar = 1,
        RegistradaYPdteContestacion = 2,
        RechazadaEnOrigenXX = 3,
        AceptadaYPdteLiquidar = 4,
        AceptadaYLiquidada = 5,
        Contabilizada = AceptadaYLiquidada,
        AceptadaEnOrigenYDevuelta = 6
    }
}
