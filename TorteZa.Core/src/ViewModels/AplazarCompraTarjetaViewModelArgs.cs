namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Argumentos de entrada / salida del stepper de Aplazar
    /// </summary>
    public class AplazarCompraTarjetaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Número de tarjeta
        /// </summary>
        public string NumeroTarjeta { get; set; }

        /// <summary>
        /// Id de la compra
        /// </summary>
        public string IdMovimiento { get; set; }
    }
}
