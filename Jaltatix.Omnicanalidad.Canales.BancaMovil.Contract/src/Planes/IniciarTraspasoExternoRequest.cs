/*
 * Carries the inputs that start a transfer from an outside entity into a plan: account, creator
 * and orderer, origin and destination plan, transfer and origin plan kinds, an optional amount,
 * manager and origin identifiers.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class IniciarTraspasoExternoRequest
    {
        public string Cuenta { get; set; }
        public string NombreCreador { get; set; }
        public string NombreOrdenante { get; set; }
        public string NombrePlanDestino { get; set; }
        public string NombrePlanOrigen { get; set; }
        public string NumeroPlanDestino { get; set; }
        public TipoTraspasoPlanesEnum TipoTraspaso { get; set; }
        /// <summary>
        /// The only nullable value here, so the request can be sent without an amount.
        /// </summary>
        public decimal? Importe { get; set; }
        public TipoPlanOrigenEnum TipoPlanOrigen { get; set; }
        public string NombreGestora { get; set; }
        public string DgsPlanOrigen { get; set; }
        public string EntidadOrigen { get; set; }
        public string PolizaPPA { get; set; }
        public string ContratoPlan { get; set; }
    }
}
