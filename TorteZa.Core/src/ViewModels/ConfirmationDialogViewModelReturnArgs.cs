namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// How a confirmation dialog was closed: with OK or not, the text typed when it asked for one,
    /// and a code for the ways out that are neither button.
    /// </summary>
    public class ConfirmationDialogViewModelReturnArgs
    {
        public bool Ok { get; set; }

        public string TextoInput { get; set; }

        public ConfirmationDialogResultCode CodeResult { get; set; }
    }
}
