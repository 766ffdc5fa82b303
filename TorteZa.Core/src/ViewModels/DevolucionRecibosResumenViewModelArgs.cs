namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the summary of a returned receipt: the receipt's details.
    /// </summary>
    public class DevolucionRecibosResumenViewModelArgs : BaseViewModelArgs
    {
        public DevolucionReciboInfoViewModel ReciboInfo { get; set; }
    }
}
