namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class GetFondosExternosRequest
    {
        public string CodigoISIN { get; set; }
        public string Denominacion { get; set; }
        public int Pagina { get; set; }
    }
}
