/*
 * Payment-frequency and product-code enums for health insurance contracting.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion
{
  using System.ComponentModel;

  public enum FormaPagoSeguroSalud
  {
    [Description("Indefinido")]
    Indefinido = -1,

    [Description("Anual")]
    Anual = 0,

    [Description("Mensual")]
    Mensual = 1,

    [Description("Trimestral")]
    Trimestral = 2,

    [Description("Semestral")]
    Semestral = 3
  }

  /// <summary>
  /// Every member has an explicit code and none is 0, so default(TipoProductoSalud) matches no
  /// named member and Enum.IsDefined returns false for it.
  /// </summary>
  public enum TipoProductoSalud
  {
      IntegralPack = 10471,
      MedicalPack = 10472,
      Integral = 10501,
      Prestige = 10502,
      Active = 10516,
      Medical = 10525
  }
}
