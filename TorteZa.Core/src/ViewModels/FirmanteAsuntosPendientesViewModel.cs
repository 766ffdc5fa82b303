namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// One signer of a pending document: name, NIF, the localized state of the signature and
    /// whether it is still to be signed.
    /// </summary>
    public class FirmanteAsuntosPendientesViewModel : ParcialBaseViewModel
    {
        public string Nombre { get; set; }

        public string Nif { get; set; }

        public string EstadoFirma { get; set; }

        public bool FirmaPendiente { get; set; }
    }
}
