using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A document of the onboarding that the customer opens and must have read.
    /// </summary>
    public class DocumentoOnBoardingViewModel : ParcialBaseViewModel
    {
        public string Title { get; set; }
        public string Nombre { get; set; }
        public byte[] Documento { get; set; }

        /// <summary>The text of the button that opens the document.</summary>
        public string LeerDocumentoStr { get; set; }

        /// <summary>Opens the document; null when the list's own command opens it.</summary>
        public IMvxCommand SeleccionarDocumentoCommand { get; set; }

        private bool _leido;
        public bool Leido { get => _leido; set => SetProperty(ref _leido, value); }
    }
}
