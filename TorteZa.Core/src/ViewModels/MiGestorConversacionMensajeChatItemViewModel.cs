/*
 * Backs one chat message in a conversation view: its text, an optional attached document, the
 * sender avatar, the send, edit and delete times, and state flags, all as bindable properties. The
 * actions on the message (select, edit, cancel edit, delete, undo delete) are commands the owner
 * injects, and each takes this item as its parameter. Only the edit-options menu toggle is built
 * here. It and the FechaEnvio setter apply the same 15-minute rule to decide whether edit options
 * may still be shown.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MiGestorConversacionMensajeChatItemViewModel : ParcialBaseViewModel
    {
        private Guid _id;
        public Guid Id
        {
            get { return _id; }
            set { SetProperty(ref _id, value); }
        }

        private string _texto = string.Empty;
        public string Texto
        {
            get { return _texto; }
            set { SetProperty(ref _texto, value); }
        }

        private bool _isBusyDescargando;
        public bool IsBusyDescargando
        {
            get { return _isBusyDescargando; }
            set { SetProperty(ref _isBusyDescargando, value); }
        }

        private string _nombreDocumento = string.Empty;
        public string NombreDocumento
        {
            get { return _nombreDocumento; }
            set { SetProperty(ref _nombreDocumento, value); }
        }

        private string _tamanoDocumento = string.Empty;
        public string TamanoDocumento
        {
            get { return _tamanoDocumento; }
            set { SetProperty(ref _tamanoDocumento, value); }
        }

        private string _extensionDocumento = string.Empty;
        public string ExtensionDocumento
        {
            get { return _extensionDocumento; }
            set { SetProperty(ref _extensionDocumento, value); }
        }

        private Guid? _documento;
        public Guid? Documento
        {
            get { return _documento; }
            set
            {
                SetProperty(ref _documento, value);
                // SeleccionarMensajeCommand is used without a null check, so the owner must assign
                // it before setting Documento. Raising CanExecuteChanged lets bindings query the
                // command's CanExecute again after the document id changes.
                SeleccionarMensajeCommand.RaiseCanExecuteChanged();
            }
        }

        private string _documentoPath = string.Empty;
        public string DocumentoPath
        {
            get { return _documentoPath; }
            set { SetProperty(ref _documentoPath, value); }
        }

        private IMvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel> _seleccionarMensajeCommand;
        public IMvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel> SeleccionarMensajeCommand
        {
            get { return _seleccionarMensajeCommand; }
            set { SetProperty(ref _seleccionarMensajeCommand, value); }
        }

        private MiGestorConversacionTipoMensaje _tipoMensaje;
        public MiGestorConversacionTipoMensaje TipoMensaje
        {
            get { return _tipoMensaje; }
            set { SetProperty(ref _tipoMensaje, value); }
        }

        private byte[] _avatarUsuario;
        /// <summary>
        /// Raw image bytes for the sender's avatar, and the array reference is stored as given.
        /// </summary>
        public byte[] AvatarUsuario
        {
            get { return _avatarUsuario; }
            set { SetProperty(ref _avatarUsuario, value); }
        }

        /// <summary>
        /// Starts at DateTime.MinValue, not null, and this initial value bypasses the setter. So
        /// PuedeMostrarMenuOpcionesEdicion stays false and FechaEnvioString reads "00:00" until a
        /// time is assigned.
        /// </summary>
        private DateTime? _fechaEnvio = DateTime.MinValue;
        public DateTime? FechaEnvio
        {
            get { return _fechaEnvio; }
            set
            {
                SetProperty(ref _fechaEnvio, value);
                // FechaEnvioString is computed from FechaEnvio, so its binding must be told to
                // refresh whenever the send time changes.
                RaisePropertyChanged(nameof(FechaEnvioString));
                // Setting null leaves the previous value of the flag unchanged.
                if (value != null)
                {
                    // The flag is true only when the send time is within the last 15 minutes.
                    // For example, a message sent at 10:00 and set at 10:20 gives false; set
                    // at 10:05 it gives true. It is computed once here and does not update as
                    // time passes.
                    PuedeMostrarMenuOpcionesEdicion = (FechaEnvio.Value >= DateTime.Now.AddMinutes(-15));
                }

            }
        }

        /// <summary>
        /// Shows hour and minute in 24-hour form, so a 14:05 send time gives "14:05", and a null
        /// time gives an empty string.
        /// </summary>
        public string FechaEnvioString => FechaEnvio?.ToString("HH:mm") ?? string.Empty;

        private DateTime? _fechaEdicion;
        public DateTime? FechaEdicion
        {
            get { return _fechaEdicion; }
            set { SetProperty(ref _fechaEdicion, value); }
        }

        private DateTime? _fechaEliminacion;
        public DateTime? FechaEliminacion
        {
            get { return _fechaEliminacion; }
            set { SetProperty(ref _fechaEliminacion, value); }
        }

        private bool _timeOut15min;
        public bool TimeOut15min
        {
            get { return _timeOut15min; }
            set { SetProperty(ref _timeOut15min, value); }
        }

        private bool _esMensajeEnviado;
        /// <summary>
        /// EsMensajeEnviado, EsMensajeEditado and EsMensajeEliminado are set on their own, apart
        /// from FechaEdicion and FechaEliminacion, and nothing here derives one from the other.
        /// </summary>
        public bool EsMensajeEnviado
        {
            get { return _esMensajeEnviado; }
            set { SetProperty(ref _esMensajeEnviado, value); }
        }

        private bool _esMensajeEditado;
        public bool EsMensajeEditado
        {
            get { return _esMensajeEditado; }
            set { SetProperty(ref _esMensajeEditado, value); }
        }

        private bool _esMensajeEliminado;
        public bool EsMensajeEliminado
        {
            get { return _esMensajeEliminado; }
            set { SetProperty(ref _esMensajeEliminado, value); }
        }

        private bool _puedeMostrarMenuOpcionesEdicion;
        public bool PuedeMostrarMenuOpcionesEdicion
        {
            get { return _puedeMostrarMenuOpcionesEdicion; }
            set { SetProperty(ref _puedeMostrarMenuOpcionesEdicion, value); }
        }

        private bool _menuOpcionesEdicionVisible;
        public bool MenuOpcionesEdicionVisible
        {
            get { return _menuOpcionesEdicionVisible; }
            set { SetProperty(ref _menuOpcionesEdicionVisible, value); }
        }

        private MvxCommand _mostrarOcultarMenuOpcionesEdicionCommand;
        public MvxCommand MostrarOcultarMenuOpcionesEdicionCommand
        {
            // Created on first read and then cached, so every binding shares the same command
            // instance.
            get { return _mostrarOcultarMenuOpcionesEdicionCommand ?? (_mostrarOcultarMenuOpcionesEdicionCommand = new MvxCommand(MostrarOcultarMenuOpcionesEdicionCommandExecute)); }
        }
        /// <summary>
        /// Checks the 15-minute window again at tap time, because the flag set in FechaEnvio goes
        /// stale. For example, a message sent at 10:00 and tapped at 10:20 clears
        /// PuedeMostrarMenuOpcionesEdicion and returns without toggling the menu. Tapped at 10:10,
        /// it flips MenuOpcionesEdicionVisible. With a null send time the menu always toggles.
        /// </summary>
        private void MostrarOcultarMenuOpcionesEdicionCommandExecute()
        {
            if (FechaEnvio != null)
            {
                if (FechaEnvio.Value < DateTime.Now.AddMinutes(-15))
                {
                    PuedeMostrarMenuOpcionesEdicion = false;
                    return;
                }
            }
            MenuOpcionesEdicionVisible = !MenuOpcionesEdicionVisible;
        }

        private IMvxCommand<MiGestorConversacionMensajeChatItemViewModel> _editarMensajeCommand;
        /// <summary>
        /// Injected by the owner, as are the cancel-edit, delete and undo-delete commands below.
        /// Each receives this item, so one handler can serve all messages.
        /// </summary>
        public IMvxCommand<MiGestorConversacionMensajeChatItemViewModel> EditarMensajeCommand
        {
            get { return _editarMensajeCommand; }
            set { SetProperty(ref _editarMensajeCommand, value); }
        }

        private bool _modoEdicionMensaje;
        /// <summary>
        /// Nothing in this class sets it, so it is left to the owner.
        /// </summary>
        public bool ModoEdicionMensajeActivo
        {
            get { return _modoEdicionMensaje; }
            set { SetProperty(ref _modoEdicionMensaje, value); }
        }

        private IMvxCommand<MiGestorConversacionMensajeChatItemViewModel> _descartarEditarMensajeCommand;
        public IMvxCommand<MiGestorConversacionMensajeChatItemViewModel> DescartarEditarMensajeCommand
        {
            get { return _descartarEditarMensajeCommand; }
            set { SetProperty(ref _descartarEditarMensajeCommand, value); }
        }

        private IMvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel> _eliminarMensajeCommand;
        public IMvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel> EliminarMensajeCommand
        {
            get { return _eliminarMensajeCommand; }
            set { SetProperty(ref _eliminarMensajeCommand, value); }
        }

        private IMvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel> _deshacerEliminarMensajeCommand;
        public IMvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel> DeshacerEliminarMensajeCommand
        {
            get { return _deshacerEliminarMensajeCommand; }
            set { SetProperty(ref _deshacerEliminarMensajeCommand, value); }
        }
    }
}
