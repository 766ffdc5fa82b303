namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.AnulacionAportacion
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class IniciarAnulacionAportacionExtraordinariaPlanEmpleoRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
