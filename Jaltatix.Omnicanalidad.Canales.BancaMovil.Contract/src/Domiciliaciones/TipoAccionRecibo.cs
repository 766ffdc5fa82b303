/*
 * Receipt actions 0-3; AnularAutorizar aliases 2, while Anular names 3, the same value as
 * AnularRechazo.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public enum TipoAccionRecibo
    {
        Autorizar = 0,
        Rechazar = 1,
        AnularAutorizacion = 2,
        AnularAutorizar = AnularAutorizacion,
        AnularRechazo = 3,
        Anular = AnularRechazo
    }
}
