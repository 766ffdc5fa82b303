using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// One letter of the mailbox: the ciphered reference its document is asked for with, its
    /// description (the document's name) and whether it has been read.
    /// </summary>
    public class BuzonItemViewModel : ParcialBaseViewModel
    {
        private bool _isRead;

        public BuzonItemViewModel(CorrespondenciaMensajeDto mensaje)
        {
            CodRef = mensaje.CodigoReferenciaCifrado;
            Subject = mensaje.Descripcion;
            _isRead = mensaje.Leido;
        }

        public string CodRef { get; }

        public string Subject { get; }

        public bool IsRead
        {
            get { return _isRead; }
            set { SetProperty(ref _isRead, value); }
        }
    }
}
