/*
 * Bindable item for one validated recipient, holding paired label and value strings, a has-Bizum
 * flag, success and pending flags, an amount and status labels. Each property reads its own
 * backing field and writes through SetProperty from ParcialBaseViewModel. No property derives from
 * or updates another.
 */
namespace TorteZa.Core.ViewModels.Bizum.Parcial
{
    public class BizumDestinatarioValidadoItemViewModel : ParcialBaseViewModel
    {
        #region Variables

        /// <summary>
        /// Each field backs exactly one property. Pairs such as _AliasStr and _alias are
        /// independent, so setting one never fills the other.
        /// </summary>
        private string _DestinatarioStr;
        private string _AliasStr;
        private string _alias;
        private string _TelefonoStr;
        private string _telefono;
        private bool _tieneBizum;
        private string _ReferenciaStr;
        private string _referencia;
        private bool _Success;
        private AmountViewModel _Importe;
        private bool _EsPendiente;
        private string _CompletadaStr;
        private string _FallidaStr;
        private string _PendienteStr;
        private string _EstadoStr;

        #endregion

        /// <summary>
        /// Leaves every field at its default, with null strings and Importe and false flags.
        /// </summary>
        public BizumDestinatarioValidadoItemViewModel()
        {

        }

        #region Propiedades

        public string DestinatarioStr
        {
            get { return _DestinatarioStr; }
            set { SetProperty(ref _DestinatarioStr, value); }
        }

        public string AliasStr
        {
            get { return _AliasStr; }
            set { SetProperty(ref _AliasStr, value); }
        }

        public string Alias
        {
            get { return _alias; }
            set { SetProperty(ref _alias, value); }
        }

        public string TelefonoStr
        {
            get { return _TelefonoStr; }
            set { SetProperty(ref _TelefonoStr, value); }
        }

        public string Telefono
        {
            get { return _telefono; }
            set { SetProperty(ref _telefono, value); }
        }

        public bool TieneBizum
        {
            get { return _tieneBizum; }
            set { SetProperty(ref _tieneBizum, value); }
        }

        public string ReferenciaStr
        {
            get { return _ReferenciaStr; }
            set { SetProperty(ref _ReferenciaStr, value); }
        }

        public string Referencia
        {
            get { return _referencia; }
            set { SetProperty(ref _referencia, value); }
        }

        /// <summary>
        /// Success and EsPendiente are separate flags, and nothing here keeps them consistent, so
        /// both can be true at once.
        /// </summary>
        public bool Success
        {
            get { return _Success; }
            set { SetProperty(ref _Success, value); }
        }

        /// <summary>
        /// Importe may stay null, because the getter returns the field unchanged.
        /// </summary>
        public AmountViewModel Importe
        {
            get { return _Importe; }
            set { SetProperty(ref _Importe, value); }
        }

        public bool EsPendiente
        {
            get { return _EsPendiente; }
            set { SetProperty(ref _EsPendiente, value); }
        }

        public string CompletadaStr
        {
            get { return _CompletadaStr; }
            set { SetProperty(ref _CompletadaStr, value); }
        }
        public string FallidaStr
        {
            get { return _FallidaStr; }
            set { SetProperty(ref _FallidaStr, value); }
        }
        public string PendienteStr
        {
            get { return _PendienteStr; }
            set { SetProperty(ref _PendienteStr, value); }
        }
        /// <summary>
        /// EstadoStr is not computed from the flags or from CompletadaStr, FallidaStr and
        /// PendienteStr, so a caller must set it separately.
        /// </summary>
        public string EstadoStr
        {
            get { return _EstadoStr; }
            set { SetProperty(ref _EstadoStr, value); }
        }
        #endregion
    }
}
