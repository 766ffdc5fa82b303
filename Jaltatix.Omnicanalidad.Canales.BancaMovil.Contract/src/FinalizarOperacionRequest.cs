namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    /// <summary>
    /// Closes an operation started earlier; Token and OperacionId identify which operation to
    /// finish.
    /// </summary>
    public class FinalizarOperacionRequest
    {
        /// <summary>
        /// El idoperacion de firma
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// El código de la operación en BDPlan
        /// </summary>
        public string OperacionId { get; set; }
        /// <summary>
        /// ErrorCode and ErrorText are strings, so an empty or null value is possible.
        /// </summary>
        public string ErrorCode { get; set; }
        public string ErrorText { get; set; }

        /// <summary>
        /// Marks whether a second authentication factor was involved in this operation.
        /// </summary>
        public bool SegundoFactor { get; set; }

    }
}
