namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    /// <summary>
    /// Identity of a person insured by a dental policy.
    /// </summary>
    public class DatosAdicionalesAseguradoDentalDto : DatosAdicionalesAsegurado
    {
    }
}
