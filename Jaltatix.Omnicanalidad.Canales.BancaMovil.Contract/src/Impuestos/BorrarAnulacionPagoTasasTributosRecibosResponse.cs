namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos
{
    /// <summary>
    /// Borrada reports whether the cancellation was deleted.
    /// </summary>
    public class BorrarAnulacionPagoTasasTributosRecibosResponse
    {
        /// <summary>
        /// Variable que indica si se ha cancelado la operacion
        /// </summary>
        public bool Borrada { get; set; }
    }
}
