namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class GetFondosRequest
    {
        public bool BancaPrivada { get; set; }
        public bool FondosCliente { get; set; }
        public bool Mifid { get; set; }
        public OrigenLlamadaGetFondos OrigenLlamada { get; set; }
    }
}
