namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar
{
    /// <summary>
    /// Arguments carrying the card chosen for replacement into this wizard.
    /// </summary>
    public class AltaTarjetaConModeloReemplazarViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Gets or sets the number of the selected card.
        /// </summary>
        /// <value>String containing the card number.</value>
        public string NumeroTarjetaSeleccionada { get; set; }
    }
}
