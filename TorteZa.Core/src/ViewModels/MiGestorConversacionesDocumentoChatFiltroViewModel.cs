/*
 * Defines a sender-only messenger message that asks for conversations to be refreshed, a draft
 * model for a new chat message with an optional attached document, and a filter model for
 * conversations. The draft model re-evaluates its send, attach and remove commands whenever the
 * text or attachment changes; those commands are assigned from outside through public setters. The
 * filter model accepts a title, a topic, a custom start/end date pair or one of four preset
 * periods. It keeps the presets and the custom dates mutually exclusive. Each change that affects
 * validity re-raises CanExecuteChanged on an externally supplied FiltrarCommand, and Valido
 * reports whether at least one criterion is usable.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries no payload beyond the sender, so subscribers only learn that a refresh was requested
    /// and must reload state themselves.
    /// </summary>
    public class MiGestorRefrescoConversacionesRequestedMessage : MvxMessage
    {
        public MiGestorRefrescoConversacionesRequestedMessage(object sender)
            : base(sender)
        {
        }
    }

    public class MiGestorConversacionEditorMensajeNuevoViewModel : ParcialBaseViewModel
    {
        #region Members
        private string _texto = string.Empty;
        /// <summary>
        /// Raw bytes of the attachment; null means no document is attached, and the name, extension
        /// and size strings only describe it.
        /// </summary>
        private byte[] _documentoAdjunto;
        private string _nombreDocumento = string.Empty;
        private string _extensionDocumento = string.Empty;
        private string _tamanoDocumento = string.Empty;

        private IMvxCommand _eliminarDocumento;
        private IMvxAsyncCommand _adjuntarDocumento;
        private IMvxAsyncCommand _enviarMensajeCommand;

        private bool _isBusySubiendoDocumento = false;
        #endregion

        #region Properties
        public string Texto
        {
            get => _texto;
            set
            {
                // EnviarMensajeCommand has no null check here, so it must be assigned before Texto
                // is set through the property; the field initializer bypasses the setter.
                SetProperty(ref _texto, value);
                EnviarMensajeCommand.RaiseCanExecuteChanged();
            }
        }

        public byte[] DocumentoAdjunto
        {
            get => _documentoAdjunto;
            set
            {
                // Attaching or removing bytes re-evaluates the send, remove and attach commands,
                // so all three must already be assigned before this setter runs.
                SetProperty(ref _documentoAdjunto, value);
                EnviarMensajeCommand.RaiseCanExecuteChanged();
                EliminarDocumento.RaiseCanExecuteChanged();
                AdjuntarDocumento.RaiseCanExecuteChanged();
            }
        }

        public string NombreDocumento
        {
            get => _nombreDocumento;
            set => SetProperty(ref _nombreDocumento, value);
        }

        public string ExtensionDocumento
        {
            get => _extensionDocumento;
            set => SetProperty(ref _extensionDocumento, value);
        }

        public string TamanoDocumento
        {
            get => _tamanoDocumento;
            set => SetProperty(ref _tamanoDocumento, value);
        }

        public IMvxCommand EliminarDocumento { get => _eliminarDocumento; set => SetProperty(ref _eliminarDocumento, value); }
        public IMvxAsyncCommand AdjuntarDocumento { get => _adjuntarDocumento; set => SetProperty(ref _adjuntarDocumento, value); }
        public IMvxAsyncCommand EnviarMensajeCommand { get => _enviarMensajeCommand; set => SetProperty(ref _enviarMensajeCommand, value); }

        public bool IsBusySubiendoDocumento
        {
            get => _isBusySubiendoDocumento;
            set => SetProperty(ref _isBusySubiendoDocumento, value);
        }

        /// <summary>
        /// Goes through the property setters rather than the fields, so the command availability is
        /// re-evaluated after clearing. Name and size are set to null here, unlike their
        /// empty-string initial values.
        /// </summary>
        public void LimpiarCampos()
        {
            Texto = string.Empty;
            DocumentoAdjunto = null;
            NombreDocumento = null;
            TamanoDocumento = null;
        }
        #endregion
    }

    public class MiGestorConversacionesDocumentoChatFiltroViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// The two date keys are also passed as property names to SetProperty, so they must stay
        /// equal to the FechaInicio and FechaFin property names or change notifications will name
        /// the wrong property.
        /// </summary>
        public const string KEY_NOMBRE = "Nombre";
        public const string KEY_TEMA = "Tema";
        public const string KEY_FECHA_INICIO = "FechaInicio";
        public const string KEY_FECHA_FIN = "FechaFin";
        public const string KEY_MES_ACTUAL = "MesActual";
        public const string KEY_MES_ANTERIOR = "MesAnterior";
        public const string KEY_ULTIMOS_90_DIAS = "Ultimos90Dias";
        public const string KEY_ANIO_ACTUAL = "AnioActual";

        #region Members
        private IDictionary<string, string> _temas;
        /// <summary>
        /// Nullable so that no topic is chosen is distinguishable from a default pair whose key is
        /// null.
        /// </summary>
        private KeyValuePair<string, string>? _temaSeleccionado = null;
        private IMvxCommand<KeyValuePair<string, string>> _seleccionarTemaCommand;

        private string _titulo = string.Empty;
        private DateTime? _fechaInicio = null;
        private IMvxAsyncCommand _seleccionarFechaInicioCommand;
        private DateTime? _fechaFin = null;
        private IMvxAsyncCommand _seleccionarFechaFinCommand;

        private bool _mesAnteriorSeleccionado = false;
        private IMvxCommand _seleccionarMesAnteriorCommand;
        private bool _MesActualSeleccionado = false;
        private IMvxCommand _seleccionarMesActualCommand;
        private bool _Ultimos90DiasSeleccionado = false;
        private IMvxCommand _seleccionarUltimos90DiasCommand;
        private bool _AnioActualSeleccionado = false;
        private IMvxCommand _seleccionarAnioActualCommand;

        private IMvxAsyncCommand _filtrarCommand;
        #endregion

        #region Properties
        public string Titulo
        {
            get => _titulo;
            set
            {
                SetProperty(ref _titulo, value);
                // Uses the null-conditional call so the title can be bound before FiltrarCommand
                // is assigned.
                FiltrarCommand?.RaiseCanExecuteChanged();
            }
        }

        public IDictionary<string, string> Temas
        {
            get => _temas;
    	    set => SetProperty(ref _temas, value);
        }

        public KeyValuePair<string, string>? TemaSeleccionado
        {
            get => _temaSeleccionado;
            set
            {
                SetProperty(ref _temaSeleccionado, value);
                FiltrarCommand?.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<KeyValuePair<string, string>> SeleccionarTemaCommand
        {
            // Created lazily on first read and cached, so bindings always receive the same
            // instance.
            get => _seleccionarTemaCommand ?? (_seleccionarTemaCommand = new MvxCommand<KeyValuePair<string, string>>(
                tema => ExecuteSeleccionarTemaCommand(tema),
                tema => CanExecuteSeleccionarTemaCommand(tema)));
        }

        private void ExecuteSeleccionarTemaCommand(KeyValuePair<string, string> tema)
        {
            TemaSeleccionado = tema;
        }

        private bool CanExecuteSeleccionarTemaCommand(KeyValuePair<string, string> opcion)
        {
            // A default KeyValuePair has a null key, so an empty or default parameter disables the
            // command.
            return opcion.Key != null;
        }


        public DateTime? FechaInicio
        {
            get => _fechaInicio;
    	    set
    	    {
    	        // Passing the key explicitly names the property; it equals the property name, so
    	        // bindings to FechaInicio are notified.
    	        SetProperty(ref _fechaInicio, value, KEY_FECHA_INICIO);
    	        // A chosen start date cancels all four presets. Clearing the date skips this
    	        // branch, which is what stops the presets' own setters from looping back here when
    	        // they null the dates.
    	        if (value != null)
    	        {
    		        MesActualSeleccionado = false;
    		        MesAnteriorSeleccionado = false;
    		        Ultimos90DiasSeleccionado = false;
    		        AnioActualSeleccionado = false;
    	        }
                // FechaInicioString is computed from FechaInicio and has no setter of its own, so
                // its change must be raised by hand here.
                RaisePropertyChanged(() => FechaInicioString);
                FiltrarCommand?.RaiseCanExecuteChanged();
    	    }
        }

        public string FechaInicioString
        {
            // Returns null when no date is set. In a custom format the slash is replaced by the
            // current culture's date separator, so 5 March 2024 prints as 05/03/2024 only where
            // that separator is a slash.
            get => FechaInicio?.ToString("dd/MM/yyyy");
        }

        public IMvxAsyncCommand SeleccionarFechaInicioCommand
        {
            get => _seleccionarFechaInicioCommand ?? (_seleccionarFechaInicioCommand = new MvxAsyncCommand(
                async () => await ExecuteSeleccionarFechaInicioCommand()));
        }

        private async Task ExecuteSeleccionarFechaInicioCommand()
        {
            try
            {
                var dialogService = MvvmCross.Mvx.IoCProvider.Resolve<IDialogService>();
                // The picker opens on the current start date or today, and MaximumDate is today,
                // so the picker is configured not to offer future dates.
                var config = new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    SelectedDate = FechaInicio ?? DateTime.Now,
                    MaximumDate = DateTime.Now
                };
                var fecha = await dialogService.DatePickerAsync(config);
                // A null result leaves the existing start date unchanged instead of clearing it.
                if (fecha != null)
                {
                    FechaInicio = fecha;
                }
            }
            catch (Exception)
            {
                // Any failure from resolving the service or showing the dialog clears the start
                // date instead of propagating.
                FechaInicio = null;
            }
        }

        public DateTime? FechaFin
        {
            get => _fechaFin;
    	    set
    	    {
    	        SetProperty(ref _fechaFin, value, KEY_FECHA_FIN);
    	        // Same exclusivity rule as the start date. Either date being set clears every
    	        // preset, while a null date leaves the presets alone.
    	        if (value != null)
    	        {
    		        MesActualSeleccionado = false;
    		        MesAnteriorSeleccionado = false;
    		        Ultimos90DiasSeleccionado = false;
    		        AnioActualSeleccionado = false;
    	        }
    	        RaisePropertyChanged(() => FechaFinString);
                FiltrarCommand?.RaiseCanExecuteChanged();
    	    }
        }

        public string FechaFinString
        {
            get => FechaFin?.ToString("dd/MM/yyyy");
        }

        public IMvxAsyncCommand SeleccionarFechaFinCommand
        {
            get => _seleccionarFechaFinCommand ?? (_seleccionarFechaFinCommand = new MvxAsyncCommand(
                async () => await ExecuteSeleccionarFechaFinCommand()));
        }

        private async Task ExecuteSeleccionarFechaFinCommand()
        {
            try
            {
                var dialogService = MvvmCross.Mvx.IoCProvider.Resolve<IDialogService>();
                var config = new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    SelectedDate = FechaFin ?? DateTime.Now,
                    MaximumDate = DateTime.Now
                };
                var fecha = await dialogService.DatePickerAsync(config);
                if (fecha != null)
                {
                    FechaFin = fecha;
                }
            }
            catch (Exception)
            {
                // Failures clear only the end date; the start date is kept.
                FechaFin = null;
            }
        }


        public bool MesAnteriorSeleccionado
        {
            get => _mesAnteriorSeleccionado;
            set
            {
                SetProperty(ref _mesAnteriorSeleccionado, value);
                // Only setting true cascades. The other presets are set to false, and their false
                // branch does nothing further, while the dates are nulled without touching the
                // presets, so the chain stops after one level. For example, choosing the previous
                // month after the current month leaves only MesAnteriorSeleccionado true and both
                // dates null.
                if (value)
                {
                    MesActualSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                    FechaInicio = null;
                    FechaFin = null;
                }
                // Unlike the date and title setters this call has no null check, so FiltrarCommand
                // must be assigned before any preset flag is set, including indirectly through a
                // non-null date.
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand SeleccionarMesAnteriorCommand
        {
            get => _seleccionarMesAnteriorCommand ?? (_seleccionarMesAnteriorCommand = new MvxCommand(
                () => ExecuteSeleccionarMesAnteriorCommand()));
        }

        private void ExecuteSeleccionarMesAnteriorCommand()
        {
            // The command only ever sets the flag to true; deselecting happens when another preset
            // or a custom date is chosen.
            MesAnteriorSeleccionado = true;
        }


        public bool MesActualSeleccionado
        {
            get => _MesActualSeleccionado;
            set
            {
                SetProperty(ref _MesActualSeleccionado, value);
                // Same exclusivity cascade as the previous-month flag, clearing the other three
                // presets and both dates.
                if (value)
                {
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    AnioActualSeleccionado = false;
                    FechaInicio = null;
                    FechaFin = null;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand SeleccionarMesActualCommand
        {
            get => _seleccionarMesActualCommand ?? (_seleccionarMesActualCommand = new MvxCommand(
                () => ExecuteSeleccionarMesActualCommand()));
        }

        private void ExecuteSeleccionarMesActualCommand()
        {
            MesActualSeleccionado = true;
        }


        public bool Ultimos90DiasSeleccionado
        {
            get => _Ultimos90DiasSeleccionado;
            set
            {
                SetProperty(ref _Ultimos90DiasSeleccionado, value);
                // Clears the other presets and both custom dates so only the 90-day period remains
                // selected.
                if (value)
                {
                    MesAnteriorSeleccionado = false;
                    MesActualSeleccionado = false;
                    AnioActualSeleccionado = false;
                    FechaInicio = null;
                    FechaFin = null;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand SeleccionarUltimos90DiasCommand
        {
            get => _seleccionarUltimos90DiasCommand ?? (_seleccionarUltimos90DiasCommand = new MvxCommand(
                () => ExecuteSeleccionarUltimos90DiasCommand()));
        }

        private void ExecuteSeleccionarUltimos90DiasCommand()
        {
            Ultimos90DiasSeleccionado = true;
        }


        public bool AnioActualSeleccionado
        {
            get => _AnioActualSeleccionado;
            set
            {
                SetProperty(ref _AnioActualSeleccionado, value);
                // Clears the other three presets and both dates so only the current-year flag
                // stays set.
                if (value)
                {
                    MesActualSeleccionado = false;
                    MesAnteriorSeleccionado = false;
                    Ultimos90DiasSeleccionado = false;
                    FechaInicio = null;
                    FechaFin = null;
                }
                FiltrarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand SeleccionarAnioActualCommand
        {
            get => _seleccionarAnioActualCommand ?? (_seleccionarAnioActualCommand = new MvxCommand(
                () => ExecuteSeleccionarAnioActualCommand()));
        }

        private void ExecuteSeleccionarAnioActualCommand()
        {
            AnioActualSeleccionado = true;
        }


        /// <summary>
        /// Supplied from outside; this class only re-raises its CanExecuteChanged and never
        /// executes it.
        /// </summary>
        public IMvxAsyncCommand FiltrarCommand
        {
            get => _filtrarCommand;
            set => SetProperty(ref _filtrarCommand, value);
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is an OR of four groups. A non-empty title, a
        /// topic whose key is not "0", a complete ordered date range, or any preset is enough. For
        /// example, start 01/03 and end 15/02 with nothing else set gives false, and only a start
        /// date with a topic keyed "0" is also false. Equal start and end dates count as a valid
        /// range.
        /// </summary>
        public bool Valido
            => !string.IsNullOrEmpty(Titulo) ||
        	   TemaSeleccionado != null && TemaSeleccionado.Value.Key != "0" ||
        	   FechaInicio != null && FechaFin != null && FechaInicio <= FechaFin ||
        	   MesActualSeleccionado || MesAnteriorSeleccionado || Ultimos90DiasSeleccionado || AnioActualSeleccionado;
        #endregion
    }
}
