namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    /// <summary>
    /// Información tras reiniciar el saldo de una meta
    /// </summary>
    public class ReiniciarSaldoMetaResponse : BaseApiResponse
    {
        /// <summary>
        /// Meta
        /// </summary>
        public Meta Meta { get; set; }
    }
}
