/*
 * States of a savings-insurance operation, numbered from 1, so the default value 0 has no name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.SegurosAhorro
{
  public enum EstadoSegurosAhorro
  {
    Iniciada = 1,
    FirmaCancelada = 2,
    FirmaPendiente = 3,
    Aceptada = 4,
    Procesando = 5,
    Finalizada = 6,
    ErrorEjecutarOperacion = 7,
    Eliminada = 8
  }
}
