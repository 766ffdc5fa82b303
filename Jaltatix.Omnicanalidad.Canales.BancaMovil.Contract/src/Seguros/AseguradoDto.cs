namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
    /// <summary>
    /// Insured person listed in the detail of a policy.
    /// </summary>
    public class AseguradoDto
    {
        public string Nombre { get; set; }
        public string Apellido1 { get; set; }
        public string Apellido2 { get; set; }
        public string NumIdentificacion { get; set; }
        public string NumTarjeta { get; set; }
    }
}
