namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Main insured person of a home policy: sex and birth date from AseguradoBase, plus name,
    /// address and contact.
    /// </summary>
    public class AseguradoPrincipal : AseguradoBase
    {
        public string Nombre { get; set; }
        public string Apellido1 { get; set; }
        public string Apellido2 { get; set; }
        public string Direccion { get; set; }
        public string Domicilio { get; set; }
        public string CodigoPostal { get; set; }
        public string Localidad { get; set; }
        public string Poblacion { get; set; }
        public string Provincia { get; set; }
        public string Telefono { get; set; }
        public string Email { get; set; }
    }
}
