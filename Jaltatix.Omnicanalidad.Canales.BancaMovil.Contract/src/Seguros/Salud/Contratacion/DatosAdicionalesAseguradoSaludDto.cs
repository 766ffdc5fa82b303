namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion
{
    /// <summary>
    /// Identity of a person insured by a health policy.
    /// </summary>
    public class DatosAdicionalesAseguradoSaludDto : DatosAdicionalesAsegurado
    {
    }
}
