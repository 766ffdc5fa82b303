/*
 * Holds the code lists for home insurance valuation: one group of Dto enums nested inside a static
 * holder class and a flat group beside it. Most named members carry a Description text. Several
 * enums add alias names that reuse an earlier value, and a trailing member without an initializer
 * takes the previous value plus one. Each enum starts at Indefinido = -1, so a field left at
 * default(T) holds 0, which is the first real option and not Indefinido.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
  using System.ComponentModel;

  #region SegurValuaCommonDto

  /// <summary>
  /// Static class that only holds enums, so they are reached by qualified name, such as
  /// SegurValuaCommonDto.TipoViviendaDto.
  /// </summary>
  public static class SegurValuaCommonDto
  {
    #region Enums

    public enum TipoCalidadViviendaDto
    {
      [Description("Indefinido")]
      Indefinido = -1,

      [Description("Muy baja")]
      MuyBaja = 0,

      [Description("Baja")]
      Baja = 1,

      [Description("Media-Baja")]
      MediaBaja = 2,

      [Description("Media")]
      Media = 3,

      [Description("Media-Alta")]
      MediaAlta = 4,

      [Description("Alta")]
      Alta = 5,

      [Description("Muy alta")]
      MuyAlta = 6,
      /// <summary>
      /// Minima takes 7, one past MuyAlta, and has no Description. The scale rises with quality,
      /// from MuyBaja = 0 to MuyAlta = 6.
      /// </summary>
      Minima
    }

    public enum TipoViviendaDto
    {
      [Description("Indefinido")]
      Indefinido = -1,

      [Description("Chalet unifamiliar")]
      UnifamiliarChalet = 0,

      [Description("Adosada unifamiliar")]
      UnifamiliarAdosada = 1,

      [Description("Atico")]
      Atico = 2,

      [Description("En último piso")]
      UltimoPiso = 3,

      [Description("En planta baja con garaje debajo")]
      BajoConGarajeDebajo = 4,

      [Description("En planta baja sin garaje debajo")]
      BajoSinGarajeDebajo = 5,

      [Description("En planta baja rasante")]
      BajoRasante = 6,

      [Description("En piso intermedio")]
      PisoIntermedio = 7,
      /// <summary>
      /// Completa takes 8. The names after it are aliases of existing values, for example Chalet is
      /// 0 and Intermedio is 7. Enum.ToString on such a value may return either name, and the alias
      /// fields have no Description.
      /// </summary>
      Completa,
      BajoGaraje = BajoConGarajeDebajo,
      BajoSinGaraje = BajoSinGarajeDebajo,
      Intermedio = PisoIntermedio,
      Chalet = UnifamiliarChalet,
      Adosada = UnifamiliarAdosada
    }

    public enum UbicacionDto
    {
      [Description("Indefinido")]
      Indefinido = -1,

      [Description("Núcleo Urbano")]
      NucleoUrbano = 0,

      [Description("Urbanización")]
      Urbanizacion = 1,

      [Description("Despoblado")]
      Despoblado = 2,
      /// <summary>
      /// Ciudad is a second name for 0, the value of NucleoUrbano.
      /// </summary>
      Ciudad = NucleoUrbano
    }

    public enum UsoViviendaDto
    {
      [Description("Indefinido")]
      Indefinido = -1,

      [Description("Primera residencia en propiedad")]
      PrimeraResidenciaEnPropiedad = 0,

      [Description("Segunda residencia en propiedad")]
      SegundaResidenciaEnPropiedad = 1,

      [Description("Cedida a terceros o en alquiler")]
      CedidaATercerosOAlquiler = 2,

      [Description("Deshabitada")]
      Deshabitada = 3,
      /// <summary>
      /// Habitual takes 4. The aliases after it reuse 0 to 3; for example, CedidaTerceros is 2.
      /// </summary>
      Habitual,
      PrimeraResidenciaPropiedad = PrimeraResidenciaEnPropiedad,
      SegundaResidenciaPropiedad = SegundaResidenciaEnPropiedad,
      CedidaTerceros = CedidaATercerosOAlquiler,
      Dehabitada = Deshabitada
    }

    #endregion
  }

  #endregion

  /// <summary>
  /// Runs the opposite way to TipoCalidadViviendaDto: Alta is 0 and Baja is 2, so here a larger
  /// number means lower quality.
  /// </summary>
  public enum TipoCalidadConstruccionVivienda
  {
    [Description("Indefinido")]
    Indefinido = -1,

    [Description("Alta")]
    Alta = 0,

    [Description("Media")]
    Media = 1,

    [Description("Baja")]
    Baja = 2
  }

  public enum TipoConstruccion
  {
    [Description("Indefinido")]
    Indefinido = -1,

    [Description("Vivienda de ladrillo o piedra en su totalidad")]
    Ladrillo = 0,

    [Description("Vivienda con vigas de madera en estructura o cubierta")]
    Madera = 1,
    /// <summary>
    /// Consolidada takes 2. LadrilloPiedraTotalidad and VigasMadera reuse 0 and 1.
    /// </summary>
    Consolidada,
    LadrilloPiedraTotalidad = Ladrillo,
    VigasMadera = Madera
    }

  public enum TipoProteccionVentana
  {
    [Description("Indefinido")]
    Indefinido = -1,

    [Description("A más de tres metros")]
    MasTresMetros = 0,

    [Description("A menos de tres metros de altura con protección")]
    MenosTresMetrosConProteccion = 1,

    [Description("A menos de tres metros de altura sin protección")]
    MenosTresMetrosSinProteccion = 2,
    /// <summary>
    /// ClasesRVE takes 3. Tres is 0, Menos3Proteccion is 1 and Menos3SinProteccion is 2.
    /// </summary>
    ClasesRVE,
    Tres = MasTresMetros,
    Menos3SinProteccion = MenosTresMetrosSinProteccion,
    Menos3Proteccion = MenosTresMetrosConProteccion
    }

  public enum TipoVivienda
  {
    [Description("Indefinido")]
    Indefinido = -1,

    [Description("Piso en edificio de viviendas")]
    Piso = 0,

    [Description("Vivienda unifamiliar adosada/pareada")]
    Adosada = 1,

    [Description("Chalet")]
    Chalet = 2
  }

  /// <summary>
  /// Values differ from UsoViviendaDto: Habitual is 0 here and 4 there, and Deshabitada is 2 here
  /// and 3 there. Converting between the two therefore needs a mapping by name, not a cast.
  /// </summary>
  public enum UsoVivienda
  {
    [Description("Indefinido")]
    Indefinido = -1,

    [Description("Residencia habitual")]
    Habitual = 0,

    [Description("Residencia secundaria")]
    Secundaria = 1,

    [Description("Residencia deshabitada")]
    Deshabitada = 2,

    [Description("Cedida o alquilada a terceros")]
    Alquilada = 3,

    [Description("Inquilino")]
    Inquilino = 4
  }
}
