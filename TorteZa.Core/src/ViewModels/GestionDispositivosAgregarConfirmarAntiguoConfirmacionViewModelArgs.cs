namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the outcome screen of confirming a new device from the old one: whether it
    /// failed.
    /// </summary>
    public class GestionDispositivosAgregarConfirmarAntiguoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public bool EsError { get; set; }
    }
}
