namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
    /// <summary>
    /// Identity of an insured person and its place in the list of insured persons.
    /// </summary>
    public class DatosAdicionalesAsegurado
    {
        public string Nombre { get; set; }
        public string Apellidos { get; set; }
        public string NumeroDocumento { get; set; }
        public int Orden { get; set; }
    }
}
