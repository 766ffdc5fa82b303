namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.ConsentimientoTGSS
{
  /// <summary>
  /// Origen de la consulta - ARCO / BancaDigital
  /// </summary>
  public enum OrigenConsultaConsentimiento
  {
    /// <summary>
    /// ARCO is 0 here but 1 in OrigenMantenimiento; map between the two by name.
    /// </summary>
    ARCO = 0x0000,

    BancaDigital = 1
  }
}
