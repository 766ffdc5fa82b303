/*
 * Bindable entry for one document in a PlanesPensionesTraspasoExternoItemViewModel.Documentos
 * list. It holds a name, a URI as text and the flags Requerido and Mostrado, each set through the
 * inherited SetProperty. The class holds no logic.
 */
namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesTraspasoExternoDocumentosItemView : ParcialBaseViewModel
    {
        private string nombreDocumento;
        public string NombreDocumento
        {
            get { return this.nombreDocumento; }
            set { this.SetProperty(ref this.nombreDocumento, value); }
        }

        /// <summary>
        /// Plain string, not System.Uri, so it is never parsed or checked here.
        /// </summary>
        private string uri;
        public string Uri
        {
            get { return this.uri; }
            set { this.SetProperty(ref this.uri, value); }
        }

        private bool requerido;
        public bool Requerido
        {
            get { return this.requerido; }
            set { this.SetProperty(ref this.requerido, value); }
        }

        /// <summary>
        /// Independent of Uri and Requerido; nothing here sets it when the document is opened.
        /// </summary>
        private bool mostrado;
        public bool Mostrado
        {
            get { return this.mostrado; }
            set { this.SetProperty(ref this.mostrado, value); }
        }
    }
}
