/*
 * User-profile enums: user type, report kinds and periods for personal finance, and dashboard
 * style.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario
{
  using System.ComponentModel;

  #region TipoUsuarioDtoEnum

  public enum TipoUsuario
  {
    NINGUNO = 0,

    PARTICULAR = 1,

    EMPRESA = 2,

    FAMILIAS = 3,

    SOLOCONSULTAS = 4,

    UNIVERSAL = 5,

    REPRESENTANTE = 6,
    /// <summary>
    /// Normal takes 7, one past REPRESENTANTE.
    /// </summary>
    Normal
  }

  #endregion

  #region TipoInformePfm

  public enum TipoInformePfm
  {
    IngresosGastos = 0,
    IngresosPorCategoria = 1,
    GastosPorCategoria = 2,
    DistribucionGastoMes = 3,
    DistribucionGastoSemana = 4,
    DistribucionGastoAño = 5,
    RankingGastos = 6,
    /// <summary>
    /// Members from here on take 7 to 16 in order; for example, InformeFinanzas is 16. Adding a
    /// member above shifts every value after it.
    /// </summary>
    ResumenGastos,
    Comparativo,
    Presupuestos,
    CategoriesOverloaded,
    ConsolidacionCuentas,
    EvolucionPatrimonial,
    FlujoCaja,
    GastosHucha,
    GastosSaldoCuenta,
    InformeFinanzas
  }

  #endregion

  #region TipoPeriodicidadPfm

  public enum TipoPeriodicidadPfm
  {
    None = 0,

    Day = 1,

    Week = 2,

    Month = 3,

    Year = 4,
    /// <summary>
    /// Trimestral takes 5, Quincenal 6 and Rango 7. Mensual, Anual and Semanal are aliases of 3, 4
    /// and 2.
    /// </summary>
    Trimestral,
    Quincenal,
    Rango,
    Mensual = Month,
    Anual = Year,
    Semanal = Week
    }

  #endregion

  #region Tipo Estilo Dashboard

  /// <summary>
  /// Tipo de estilo que se muestra en el Dashboard
  /// </summary>
  public enum TipoEstiloDashboard
  {
    /// <summary>
    /// Carrusel
    /// </summary>
    [Description("0")]
    Carrusel = 0,

    /// <summary>
    /// Lista
    /// </summary>
    [Description("1")]
    Lista = 1,
    /// <summary>
    /// TipoA takes 2 and has no Description, unlike the two members above, whose Description text
    /// is their own number.
    /// </summary>
    TipoA
    }

  #endregion
}
