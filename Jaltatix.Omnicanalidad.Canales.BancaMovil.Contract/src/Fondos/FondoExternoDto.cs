namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// A fund of another entity, as registered with the CNMV, that can be transferred in.
    /// </summary>
    public class FondoExternoDto
    {
        public string CodigoIsin { get; set; }
        public string CodigoCNMV { get; set; }
        public string NifFondo { get; set; }
        public string Denominacion { get; set; }
        public string Domicilio { get; set; }
        public string Plaza { get; set; }
        public string CodigoCNMVGestora { get; set; }
        public string NifGestora { get; set; }
        public string NombreGestora { get; set; }
        public string Tipo { get; set; }
        public string DescripcionTipo { get; set; }
        public string Entidad { get; set; }
    }
}
