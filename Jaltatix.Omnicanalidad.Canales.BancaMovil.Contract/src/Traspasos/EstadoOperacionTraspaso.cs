/*
 * States of a transfer operation, running from 0 to 14.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos
{
  public enum EstadoOperacionTraspaso
  {
    Iniciada = 0,

    NoAutorizada = 1,

    ValidacionLimites = 2,

    LimitesInvalidos = 3,

    FirmaPendiente = 4,

    Procesando = 5,

    FirmaCancelada = 6,

    Finalizada = 7,

    ErrorTraspaso = 8,

    /// <summary>
    /// From here on the values differ from EstadosOperacionTransferencia: Caducada is 11 here and
    /// 12 there.
    /// </summary>
    BlanqueoInvalido = 9,

    Eliminada = 10,

    Caducada = 11,
    /// <summary>
    /// ValidaciónNoOk takes 12, FinErroneoConexion takes 13 and Denegada takes 14.
    /// </summary>
    ValidaciónNoOk,
    FinErroneoConexion,
    Denegada
  }
}
