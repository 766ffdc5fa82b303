/*
 * Tax query operation states 0-5; Cancelada follows Caducada as 6.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    public enum EstadoOperacionConsultaImpuestoEnum
    {
        Aceptada = 0,
        Pendientefirma = 1,
        FirmadaPendienteFirma = 2,
        Erróneo = 3,
        Eliminada = 4,
        Caducada = 5,
        Cancelada
    }
}
