namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Outcome of leaving an operation pending. Error is true when the id does not exist or the
    /// operation is not in the confirmed state.
    /// </summary>
    public class DejarPendienteOperacionCertificadoCuentaResponse
    {
        /// <summary>
        /// Error al dejar la operación pendiente. Será true en caso de que el idOperacion indicado no exista o su estado
        /// no corresponda con confirmado.
        /// </summary> 
        public bool Error { get; set; }

        /// <summary>
        /// Mensaje descriptivo del paso de la operacion a estado pendiente
        /// </summary> 
        public string Mensaje { get; set; }
    }
}
