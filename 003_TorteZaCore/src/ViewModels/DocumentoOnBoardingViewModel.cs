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

        private bool _leido;
        public bool Leido { get => _leido; set => SetProperty(ref _leido, value); }
    }
}
