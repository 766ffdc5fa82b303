/*
 * Transfer request states numbered 1 to 6; no member holds 0, the enum's default.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public enum TipoEstadoSolicitudTraspasoEnum
    {
        RegistradaYPdteEnviar=1,
        RegistradaYPdteContestacion=2,
        RechazadaEnOrigenXX=3,
        AceptadaYPdteLiquidar=4,
        AceptadaYLiquidada=5,
        AceptadaEnOrigenYDevuelta=6
    }
}
