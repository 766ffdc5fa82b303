/*
 * Shows the documents shared between the user and their assigned manager, along with a header and
 * a contact panel for that manager. Initialize loads the manager data first: the header, with
 * unread messages, next appointment and availability, and the contact panel with the list of
 * managers. It then loads the first page of documents using FiltrosAplicados. Filtering rebuilds
 * FiltrosAplicados from FiltroActual and reloads from the start, while "load more" appends the
 * next page for as long as the server reports more. Each document item shares one download, delete
 * and submenu command held here. Selecting another manager resets the filters and repeats the
 * whole initialization and load.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels
{
    public class MiGestorDocumentosCompartidosViewModel : BaseViewModel
    {
        private readonly IMiGestorManager _miGestorManager;
        private readonly IDocumentManager _documentManager;
        private readonly IFileService _fileService;
        /// <summary>
        /// Last response from ObtenerGestores. It is replaced on every InicializarDatos run, which
        /// happens at start-up and after each manager change, and it may be null.
        /// </summary>
        private ObtenerGestoresv2Response listadoGestores;

        /// <summary>
        /// Dependencies are taken from the MvvmCross IoC container rather than injected, so all
        /// three must be registered before this view model is created.
        /// </summary>
        public MiGestorDocumentosCompartidosViewModel()
        {
            _miGestorManager = Mvx.IoCProvider.Resolve<IMiGestorManager>();
            _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            _fileService = Mvx.IoCProvider.Resolve<IFileService>();
        }

        /// <summary>
        /// The order matters. InicializarDatos builds Cabecera and Contacto before LoadDocumentos
        /// runs. On this first load FiltrosAplicados has never been set, so the document request
        /// receives null filters.
        /// </summary>
        public override async System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarDatos();
                // LoadDocumentos catches its own errors and clears IsBusy in its own finally, so a
                // document failure never reaches the catch below.
                await LoadDocumentos();

                // The RegistrarEvento task is passed to LogExceptions instead of being awaited, so
                // initialization does not wait for the audit call. The event is only queued when
                // InicializarDatos did not throw.
                Services.TaskExtensions.LogExceptions(Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.MuroConsultaDocumentosCompartidos));

            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds picker entries and, except on iOS, puts a "0" placeholder first, labelled with
        /// defValue or a shared localized default. For example, data [("3","X")] with defValue
        /// "Topic" gives {"0":"Topic","3":"X"} on Android and {"3":"X"} on iOS. A duplicate key in
        /// data, or a data key "0" on a non-iOS platform, makes Dictionary.Add throw. The "0" key
        /// is the value ExecuteFiltrarCommand treats as "no topic".
        /// </summary>
        private Dictionary<string, string> GenerarListadoConValorPorDefecto(IEnumerable<KeyValuePair<string, string>> data, string defValue = null)
        {
            var dict = new Dictionary<string, string>();
            if (!App.IsiOS())
            {
                if (string.IsNullOrEmpty(defValue))
                {
                    dict.Add("0", GetLocalizedSharedText("SeleccionaPorDefecto"));
                }
                else
                {
                    dict.Add("0", defValue);
                }
            }

            foreach (var item in data)
            {
                dict.Add(item.Key, item.Value);
            }

            return dict;
        }

        private async Task InicializarDatos()
        {
            // The null-conditional checks below make a null response count as "no current and no
            // previous manager".
            listadoGestores = await _miGestorManager.ObtenerGestores();

            TieneGestorAsignado = listadoGestores?.Gestores != null && listadoGestores.Gestores.Any();
            TieneGestorPrevio = listadoGestores?.GestoresPrevios != null && listadoGestores.GestoresPrevios.Any();

            if (TieneGestorAsignado)
            {
                // Both requests start before either is awaited, so they run together. WhenAll
                // waits for both, and the awaits after it only read finished results. If either
                // request fails, the exception leaves InicializarDatos and goes to the caller's
                // catch.
                var taskMensajesPendientes = _miGestorManager.ObtenerMensajesPendientes();
                var taskProximaCita = _miGestorManager.ProximaCita();
                await Task.WhenAll(taskMensajesPendientes, taskProximaCita);

                DateTime? proximaCita = await taskProximaCita;
                int mensajesPendientes = await taskMensajesPendientes;

                // Obtener el gestor seleccionado actual
                var detalleGestorSeleccionado = await _miGestorManager.DatosGestorActivo();

                EstadoGestor estadoGestor = null;
                try
                {
                    // Only this availability lookup may fail quietly. estadoGestor then stays
                    // null, and CargarCabecera shows no availability message.
                    // detalleGestorSeleccionado must be non-null here for its Nif to be read.
                    estadoGestor = await _miGestorManager.ObtenerEstadoGestor(detalleGestorSeleccionado.Nif);
                }
                catch (Exception)
                {
                    // Ignorar error del endpoint y continuar sin estado
                }

                TieneGestorAsignado = listadoGestores != null && listadoGestores.Gestores.Any();
                // The header is built before the contact panel. CargarPanelGestores can await a
                // further call for business users, so Contacto may be assigned some time after
                // Cabecera.
                CargarCabecera(mensajesPendientes, proximaCita, estadoGestor);
                await CargarPanelGestores(listadoGestores.Gestores, detalleGestorSeleccionado);
            }
            else
            {
                // Usuario sin gestor asignado
                Cabecera = new MiGestorCabeceraComunViewModel
                {
                    MensajesSinLeer = "0",
                    ProximasCitas = null,
                    CitasVisibles = TieneGestorAsignado
                };

                // Without a manager the header shows "0" unread and no appointment, and
                // CitasVisibles is false because TieneGestorAsignado is false on this path. A
                // response flagged EstaCarterizado gets the "contact your manager" text. A null
                // response, or one not flagged, gets the "no manager available" text.
                if (listadoGestores?.EstaCarterizado ?? false)
                {
                    Cabecera.Carterizado = true;
                    Cabecera.MensajeDeGestor = GetLocalizedText("ContactarConGestor");
                }
                else
                {
                    Cabecera.MensajeDeGestor = GetLocalizedText("SinGestorDisponible");
                }
            }
        }

        /// <summary>
        /// A message is only set when the state is NoDisponible. In that case the manager's own
        /// Mensaje is used, or the localized GestorNoDisponible text if Mensaje is empty. A null
        /// state or any other availability leaves MensajeDeGestor null. The unread count is shown
        /// as text, for example 5 becomes "5".
        /// </summary>
        private void CargarCabecera(int mensajesPendientes, DateTime? proximaCita, EstadoGestor? estadoGestor)
        {
            string mensaje = null;

            if (estadoGestor is not null && estadoGestor.Disponibilidad == TipoDisponibilidadEnum.NoDisponible)
            {
                mensaje = string.IsNullOrEmpty(estadoGestor.Mensaje)
                    ? GetLocalizedText("GestorNoDisponible")
                    : estadoGestor.Mensaje;
            }

            Cabecera = new MiGestorCabeceraComunViewModel
            {
                MensajesSinLeer = mensajesPendientes.ToString(),
                ProximasCitas = proximaCita,
                MensajeDeGestor = mensaje,
                CitasVisibles = TieneGestorAsignado
            };
        }

        /// <summary>
        /// Business users (TipoDeLogin.Negocio) get the role from Puesto upper-cased, only the
        /// technical managers in the list, and a principal manager fetched separately, which stays
        /// unset when that call returns null. Other users get a generic localized role, and their
        /// principal is the list entry whose Nif matches the active manager.
        /// </summary>
        private async Task CargarPanelGestores(IEnumerable<Gestorv2> listadoGestores, Gestorv2 detalleGestorSeleccionado)
        {
            if (App.Usuario.TipoUsuario == TipoDeLogin.Negocio)
            {
                // This projection is lazy and is only enumerated by the Where(...).ToList() below.
                // Puesto must be non-null for each manager, because ToUpper is called on it.
                var gestores = listadoGestores.Select(x => new MiGestorInfoContactoListItemView
                {
                    Nombre = x.Nombre,
                    Rol = x.Puesto.ToUpper(),
                    Telefono = x.Telefono,
                    Nif = x.Nif,
                    Email = x.Email,
                    Foto = x.Foto,
                    EsTecnico = x.EsTecnico
                });

                // In both branches only managers with EsTecnico go into Gestores. The commands
                // handed over are this view model's own instances, so taps in the panel run the
                // handlers defined here.
                Contacto = new MiGestorContactoViewModel
                {
                    Nombre = detalleGestorSeleccionado.Nombre,
                    Telefono = detalleGestorSeleccionado.Telefono,
                    Email = detalleGestorSeleccionado.Email,
                    Rol = detalleGestorSeleccionado.Puesto,
                    Foto = detalleGestorSeleccionado.Foto,
                    Gestores = gestores.Where(g => g.EsTecnico).ToList(),
                    SeleccionarGestorCommand = SeleccionarGestorCommand,
                    NuevaCitaPrincipalCommand = NuevaCitaPrincipalCommand,
                    NuevaConversacionPrincipalCommand = NuevaConversacionPrincipalCommand,
                    NuevaConversacionCommand = NuevaConversacionCommand,
                    EsGestorNegocio = true
                };

                // Awaited after Contacto has been assigned, so bindings see the panel first and
                // GestorPrincipal is filled in afterwards.
                MiGestorInfoContactoListItemView gestorPregunta = await _miGestorManager.ObtenerGestorPrincipalNegocio();
                if(gestorPregunta != null)
                {
                    Contacto.GestorPrincipal = gestorPregunta;
                }
            }
            else
            {
                // ToList is used so that Gestores and the GestorPrincipal lookup below share the
                // same item instances. If no entry's Nif matches the active manager,
                // GestorPrincipal is null.
                var gestores = listadoGestores.Select(x => new MiGestorInfoContactoListItemView
                {
                    Nombre = x.Nombre,
                    Rol = GetLocalizedText("Gestor"),
                    Telefono = x.Telefono,
                    Nif = x.Nif,
                    Email = x.Email,
                    Foto = x.Foto,
                    EsTecnico = x.EsTecnico,
                }).ToList();

                Contacto = new MiGestorContactoViewModel
                {
                    Nombre = detalleGestorSeleccionado.Nombre,
                    Telefono = detalleGestorSeleccionado.Telefono,
                    Email = detalleGestorSeleccionado.Email,
                    Rol = GetLocalizedText("Gestor"),
                    Foto = detalleGestorSeleccionado.Foto,
                    Gestores = gestores.Where(g => g.EsTecnico).ToList(),
                    SeleccionarGestorCommand = SeleccionarGestorCommand,
                    NuevaCitaPrincipalCommand = NuevaCitaPrincipalCommand,
                    NuevaConversacionPrincipalCommand = NuevaConversacionPrincipalCommand,
                    NuevaConversacionCommand = NuevaConversacionCommand,
                    GestorPrincipal = gestores.FirstOrDefault(x => x.Nif == detalleGestorSeleccionado.Nif),
                };
            }
        }
     
        /// <summary>
        /// Replaces Documentos with the first page for the current filters, which drops any pages
        /// added through "load more". Errors are handled here, so callers continue afterwards.
        /// IsBusy is reset even when this is called from a method that set it earlier.
        /// </summary>
        private async Task LoadDocumentos()
        {
            try
            {
                IsBusy = true;
                ObtenerDocumentosResponse responseDocumentos = null;
                List<MiGestorDocumentoCompartidoListItemViewModel> documentos = new List<MiGestorDocumentoCompartidoListItemViewModel>();

                // When responseDocumentos is null, MappingListadoDocumentos returns an empty list,
                // so the screen shows the no-data text instead of failing.
                responseDocumentos = await _miGestorManager.ListadoDocumentos(FiltrosAplicados);
                documentos = MappingListadoDocumentos(responseDocumentos);

                // Paging is driven only by the server's VerMas flag, and a null response means no
                // more pages. The PermitirPaginacion setter also refreshes the load-more command's
                // enabled state.
                PermitirPaginacion = (responseDocumentos?.VerMas ?? false);
                Documentos = documentos;
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Appends the next page, using the current item count as the offset. For example, with 20
        /// documents shown it requests ListadoDocumentos(filters, 20) and adds the results after
        /// those 20. It uses IsBusyCargarMas, a flag separate from IsBusy.
        /// </summary>
        private async Task CargarMasDocumentos()
        {
            try
            {
                IsBusyCargarMas = true;
                ObtenerDocumentosResponse responseDocumentos = null;
                // The new page is added to a copy, and that copy is then assigned to Documentos.
                // SetProperty only notifies when the reference changes, so adding to the existing
                // list in place would raise no PropertyChanged and no NoDataStr update.
                var docs = Documentos.ToList();

                responseDocumentos = await _miGestorManager.ListadoDocumentos(FiltrosAplicados, docs.Count());
                var documentos = MappingListadoDocumentos(responseDocumentos);

                docs.AddRange(documentos);

                PermitirPaginacion = (responseDocumentos?.VerMas ?? false);
                Documentos = docs;
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation");
            }
            finally
            {
                IsBusyCargarMas = false;
            }
        }

        /// <summary>
        /// A null response or an empty Adjuntos gives an empty list. IdDocumento must have a value,
        /// because .Value is read directly. Every item receives the same shared download, delete
        /// and submenu command instances.
        /// </summary>
        private List<MiGestorDocumentoCompartidoListItemViewModel> MappingListadoDocumentos(ObtenerDocumentosResponse responseDocumentos)
        {
            List<MiGestorDocumentoCompartidoListItemViewModel> documentos = new List<MiGestorDocumentoCompartidoListItemViewModel>();
            if (responseDocumentos?.Adjuntos != null && responseDocumentos.Adjuntos.Any())
            {
                foreach (var item in responseDocumentos.Adjuntos)
                {
                    var doc = new MiGestorDocumentoCompartidoListItemViewModel();
                    doc.Id = item.IdDocumento.Value;
                    doc.Asunto = item.Asunto;
                    doc.DescargarCommand = DescargarDocumentoCommand;
                    doc.EliminarDocumentoCommand = EliminarDocumentoCommand;
                    // Extension is the text after the last dot: "informe.final.pdf" gives "pdf",
                    // and a name with no dot gives the whole name.
                    doc.Extension = item.Nombre_Adjunto.Split('.').Last();
                    doc.Fecha = item.Fecha;
                    doc.Nombre = item.Nombre_Adjunto;
                    doc.Size = item.Tamanyo;
                    doc.MostrarMenuCommand = MostrarSubmenuCommand;
                    documentos.Add(doc);
                }
            }

            return documentos;
        }

        /// <summary>
        /// Creates a fresh filter with the topic list (with the "0" placeholder, except on iOS) and
        /// FiltrarCommand wired in. It is used the first time the panel opens and when the manager
        /// changes.
        /// </summary>
        private MiGestorDocumentosCompartidosFiltroViewModel CrearFiltroPorDefecto()
        {
            var ret = new MiGestorDocumentosCompartidosFiltroViewModel();

            ret.Temas = GenerarListadoConValorPorDefecto(_miGestorManager.Temas(), GetLocalizedText("Tema"));
            ret.FiltrarCommand = FiltrarCommand;

            return ret;
        }

        private MiGestorCabeceraComunViewModel _cabecera;

        public MiGestorCabeceraComunViewModel Cabecera
        {
            get { return _cabecera; }
            set { SetProperty(ref _cabecera, value); }
        }

        private MiGestorContactoViewModel _contacto;

        public MiGestorContactoViewModel Contacto
        {
            get { return _contacto; }
            set { SetProperty(ref _contacto, value); }
        }

        private bool _menuExapanded;

        public bool MenuExpanded
        {
            get { return _menuExapanded; }
            set { SetProperty(ref _menuExapanded, value); }
        }

        private IMvxAsyncCommand _mostrarMenuCommand;

        public IMvxAsyncCommand MostrarMenuCommand
        {
            // Each command is created on first access and cached, so every binding receives the
            // same instance.
            get { return _mostrarMenuCommand ?? (_mostrarMenuCommand = new MvxAsyncCommand(async () => await ExecuteMostrarMenuCommand(), () => CanExecuteMostrarMenuCommand())); }
        }

        private async Task ExecuteMostrarMenuCommand()
        {
            try
            {
                MenuExpanded = !MenuExpanded;
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation");
            }
        }

        private bool CanExecuteMostrarMenuCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _irAConversacionesCommand;

        public IMvxAsyncCommand IrAConversacionesCommand
        {
            get { return _irAConversacionesCommand ?? (_irAConversacionesCommand = new MvxAsyncCommand(async () => await ExecuteIrAConversacionesCommand(), () => CanExecuteIrAConversacionesCommand())); }
        }

        private async Task ExecuteIrAConversacionesCommand()
        {
            try
            {
                // The menu is collapsed before navigating so it is already closed when the user
                // returns to this screen.
                MenuExpanded = false;
                await _navigationService.Navigate<MiGestorConversacionesViewModel>();
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation");
            }
        }

        private bool CanExecuteIrAConversacionesCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _irACitasCommand;

        public IMvxAsyncCommand IrACitasCommand
        {
            get { return _irACitasCommand ?? (_irACitasCommand = new MvxAsyncCommand(async () => await ExecuteIrACitasCommand(), () => CanExecuteIrACitasCommand())); }
        }

        private async Task ExecuteIrACitasCommand()
        {
            try
            {
                MenuExpanded = false;
                await _navigationService.Navigate<MiGestorCitasViewModel>();
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation");
            }
        }

        private bool CanExecuteIrACitasCommand()
        {
            return true;
        }

        private bool _filtrosVisible;

        public bool FiltrosVisible
        {
            get { return _filtrosVisible; }
            set { SetProperty(ref _filtrosVisible, value); }
        }

        private IMvxAsyncCommand _mostrarFiltrosCommand;

        public IMvxAsyncCommand MostrarFiltrosCommand
        {
            get { return _mostrarFiltrosCommand ?? (_mostrarFiltrosCommand = new MvxAsyncCommand(async () => await ExecuteMostrarFiltrosCommand(), () => CanExecuteMostrarFiltrosCommand())); }
        }

        private async Task ExecuteMostrarFiltrosCommand()
        {
            try
            {
                // Only the visibility is toggled. The filter is built the first time the panel
                // opens and then kept, so values entered earlier survive hiding and showing the
                // panel.
                FiltrosVisible = !FiltrosVisible;
                if (FiltroActual == null)
                {
                    FiltroActual = CrearFiltroPorDefecto();
                }
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation");
            }
        }

        private bool CanExecuteMostrarFiltrosCommand()
        {
            return true;
        }

        private MiGestorDocumentosCompartidosFiltroViewModel _filtroActual;

        public MiGestorDocumentosCompartidosFiltroViewModel FiltroActual
        {
            get { return _filtroActual; }
            set { SetProperty(ref _filtroActual, value); }
        }

        /// <summary>
        /// Used as the list of chips for active filters and also as the filter argument to
        /// ListadoDocumentos. Its keys are the fixed strings that ExecuteEliminarFiltroCommand
        /// switches on.
        /// </summary>
        private ObservableCollection<KeyValueString> _filtrosAplicados;

        public ObservableCollection<KeyValueString> FiltrosAplicados
        {
            get { return _filtrosAplicados; }
            set { SetProperty(ref _filtrosAplicados, value); }
        }

        private IMvxAsyncCommand _filtrarCommand;

        public IMvxAsyncCommand FiltrarCommand
        {
            get { return _filtrarCommand ?? (_filtrarCommand = new MvxAsyncCommand(async () => await ExecuteFiltrarCommand(), () => CanExecuteFiltrarCommand())); }
        }

        /// <summary>
        /// Rebuilds the chips from scratch, then reloads the first page. FiltroActual must be
        /// non-null, which CanExecuteFiltrarCommand checks. For example, CampoLibre "acta" plus
        /// topic ("3","X") gives [("Nombre","acta"),("Tema","X")].
        /// </summary>
        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                FiltrosAplicados = new ObservableCollection<KeyValueString>();
                if (!string.IsNullOrEmpty(FiltroActual.CampoLibre))
                {
                    FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "Nombre",
                        Value = FiltroActual.CampoLibre
                    });
                }

                if (FiltroActual.TemaSeleccionado != null)
                {
                    // Key "0" is the placeholder added by GenerarListadoConValorPorDefecto, so
                    // choosing it adds no topic filter. The chip stores the topic's display text,
                    // not its key.
                    if (FiltroActual.TemaSeleccionado.Value.Key != "0")
                    {
                        FiltrosAplicados.Add(new KeyValueString
                        {
                            Key = "Tema",
                            Value = FiltroActual.TemaSeleccionado.Value.Value
                        });
                    }
                }

                if (FiltroActual.FechaInicio.HasValue)
                {
                    // The "/" in "dd/MM/yyyy" is a custom-format token that .NET replaces with the
                    // current culture's date separator, so the chip text can vary by device
                    // culture.
                    FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "FechaInicio",
                        Value = GetLocalizedText("Desde") + " " + FiltroActual.FechaInicio.Value.ToString("dd/MM/yyyy")
                    });
                }

                if (FiltroActual.FechaFin.HasValue)
                {
                    FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "FechaFin",
                        Value = GetLocalizedText("Hasta") + " " + FiltroActual.FechaFin.Value.ToString("dd/MM/yyyy")
                    });
                }

                // Each selected period flag, from here down to AnioActual, adds its own chip
                // independently, and these chips use fixed Spanish labels rather than localized
                // text.
                if (FiltroActual.MesActualSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "MesActual",
                        Value = "Mes actual"
                    });
                }

                if (FiltroActual.MesAnteriorSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "MesAnterior",
                        Value = "Mes anterior"
                    });
                }

                if (FiltroActual.Ultimos90DiasSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "Ultimos90Dias",
                        Value = "Últimos 90 días"
                    });
                }


                if (FiltroActual.AnioActualSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "AnioActual",
                        Value = "Año actual"
                    });
                }

                await LoadDocumentos();
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation");
            }
        }

        private bool CanExecuteFiltrarCommand()
        {
            // Filtering is only available once the filter panel has been created and reports
            // itself valid.
            return FiltroActual != null && FiltroActual.Valido;
        }

        private IMvxCommand _eliminarFiltroCommand;

        public IMvxCommand EliminarFiltroCommand
        {
            // The handler is async but runs through the non-async MvxCommand, so Execute returns
            // before the reload finishes. Errors are caught inside the handler itself.
            get { return _eliminarFiltroCommand ?? (_eliminarFiltroCommand = new MvxCommand<KeyValueString>(async filtro => await ExecuteEliminarFiltroCommand(filtro))); }
        }

        /// <summary>
        /// Clears the matching field on FiltroActual, removes the matching chip and reloads the
        /// first page. An unrecognised key changes nothing and only reloads. filtro and
        /// FiltroActual must be non-null.
        /// </summary>
        private async Task ExecuteEliminarFiltroCommand(KeyValueString filtro)
        {
            try
            {
                switch (filtro.Key)
                {
                    case "Nombre":
                        FiltroActual.CampoLibre = null;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "Nombre"));
                        break;
                    case "Tema":
                        // On Android the picker has the "0" placeholder (added on every non-iOS
                        // platform), so First() resets to it. On other platforms the selection is
                        // cleared to null.
                        if (App.IsAndroid())
                        {
                            FiltroActual.TemaSeleccionado = FiltroActual.Temas.First();
                        }
                        else
                        {
                            FiltroActual.TemaSeleccionado = null;
                        }
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "Tema"));
                        break;
                    case "FechaInicio":
                        FiltroActual.FechaInicio = null;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "FechaInicio"));
                        break;
                    case "FechaFin":
                        FiltroActual.FechaFin = null;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "FechaFin"));
                        break;
                    case "MesActual":
                        FiltroActual.MesActualSeleccionado = false;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "MesActual"));
                        break;
                    case "MesAnterior":
                        FiltroActual.MesAnteriorSeleccionado = false;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "MesAnterior"));
                        break;
                    case "Ultimos90Dias":
                        FiltroActual.Ultimos90DiasSeleccionado = false;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "Ultimos90Dias"));
                        break;
                    case "AnioActual":
                        FiltroActual.AnioActualSeleccionado = false;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "AnioActual"));
                        break;
                }

                await LoadDocumentos();
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation");
            }
        }

        private IList<MiGestorDocumentoCompartidoListItemViewModel> _documentos;

        public IList<MiGestorDocumentoCompartidoListItemViewModel> Documentos
        {
            get { return _documentos; }
            // Every assignment, whether a first load or an append, recalculates NoDataStr so the
            // empty-list message stays in step with the list.
            set
            {
                SetProperty(ref _documentos, value);
                UpdateNoData();
            }
        }

        private bool _isBusyCargarMas;

        public bool IsBusyCargarMas
        {
            get { return _isBusyCargarMas; }
            set { SetProperty(ref _isBusyCargarMas, value); }
        }

        private bool _permitirPaginacion;

        public bool PermitirPaginacion
        {
            get { return _permitirPaginacion; }
            // Raising CanExecuteChanged here lets the load-more control enable or disable as soon
            // as paging changes.
            set
            {
                SetProperty(ref _permitirPaginacion, value);
                CargarMasDocumentosCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _nuevaConversacionPrincipalCommand;

        public IMvxAsyncCommand NuevaConversacionPrincipalCommand
        {
            get { return _nuevaConversacionPrincipalCommand ?? (_nuevaConversacionPrincipalCommand = new MvxAsyncCommand(async () => await ExecuteNuevaConversacionPrincipalCommand())); }
        }

        /// <summary>
        /// A null result or an empty Guid means the create screen was left without creating
        /// anything, so nothing more happens. Otherwise the new chat opens addressed to the
        /// principal manager's Nif, which is null when there is no principal, and the audit event
        /// is queued without being awaited.
        /// </summary>
        private async Task ExecuteNuevaConversacionPrincipalCommand()
        {
            try
            {
                var result = await _navigationService.Navigate<MiGestorConversacionesCrearViewModel, GuidViewModelResult>();
                if (result != null)
                {
                    if (result.Result != default(Guid))
                    {
                        var param = new MiGestorConversacionesChatViewModelArgs
                        {
                            IdConversacion = result.Result,
                            ConversacionActiva = true,
                            EsNuevaConversacion = true,
                            IdGestorSeleccionado = Contacto?.GestorPrincipal?.Nif
                        };
                        await _navigationService.Navigate<MiGestorConversacionesChatViewModel, MiGestorConversacionesChatViewModelArgs>(param);
                        Services.TaskExtensions.LogExceptions(Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.MuroCrearConversacion));

                    }
                }
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation");
            }
        }

        private IMvxAsyncCommand _nuevaConversacionCommand;

        public IMvxAsyncCommand NuevaConversacionCommand
        {
            get { return _nuevaConversacionCommand ?? (_nuevaConversacionCommand = new MvxAsyncCommand(async () => await ExecuteNuevaConversacionCommand())); }
        }

        /// <summary>
        /// Works like the principal variant, but addresses Contacto.GestorSeleccionado. Both
        /// Contacto and GestorSeleccionado must be non-null by the time a conversation is created.
        /// </summary>
        private async Task ExecuteNuevaConversacionCommand()
        {
            try
            {
                var result = await _navigationService.Navigate<MiGestorConversacionesCrearViewModel, GuidViewModelResult>();
                if (result != null)
                {
                    if (result.Result != default(Guid))
                    {
                        var param = new MiGestorConversacionesChatViewModelArgs
                        {
                            IdConversacion = result.Result,
                            ConversacionActiva = true,
                            EsNuevaConversacion = true,
                            IdGestorSeleccionado = Contacto.GestorSeleccionado.Nif
                        };
                        await _navigationService.Navigate<MiGestorConversacionesChatViewModel, MiGestorConversacionesChatViewModelArgs>(param);
                        Services.TaskExtensions.LogExceptions(Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.MuroCrearConversacion));
                    }
                }
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation");
            }
        }

        private IMvxAsyncCommand _nuevaCitaPrincipalCommand;

        public IMvxAsyncCommand NuevaCitaPrincipalCommand
        {
            get { return _nuevaCitaPrincipalCommand ?? (_nuevaCitaPrincipalCommand = new MvxAsyncCommand(async () => await ExecuteNuevaCitaPrincipalCommand())); }
        }

        private async Task ExecuteNuevaCitaPrincipalCommand()
        {
            try
            {
                // With no principal manager, an empty email is passed to the appointment screen.
                var param = new MiGestorCitasCrearViewModelArgs
                {
                    EmailGestor = Contacto?.GestorPrincipal?.Email ?? ""
                };
                await _navigationService.Navigate<MiGestorCitasCrearViewModel, MiGestorCitasCrearViewModelArgs>(param);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation");
            }
        }

        private IMvxAsyncCommand _cargarMasDocumentosCommand;

        public IMvxAsyncCommand CargarMasDocumentosCommand
        {
            get { return _cargarMasDocumentosCommand ?? (_cargarMasDocumentosCommand = new MvxAsyncCommand(async () => await ExecuteCargarMasDocumentosCommand(), () => CanExecuteCargarMasDocumentosCommand())); }
        }

        private async Task ExecuteCargarMasDocumentosCommand()
        {
            try
            {
                await CargarMasDocumentos();
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation");
            }
        }

        private bool CanExecuteCargarMasDocumentosCommand()
        {
            // Load more is only enabled while the last response reported VerMas.
            return PermitirPaginacion;
        }

        private IMvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel> _mostrarSubmenuCommand;

        public IMvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel> MostrarSubmenuCommand
        {
            // The third argument allows concurrent execution. A tap on another document, or a
            // second tap on the same one to close it, therefore runs while an earlier call is
            // still waiting out its delay.
            get { return _mostrarSubmenuCommand ?? (_mostrarSubmenuCommand = new MvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel>(opcion => ExecuteMostrarSubmenuCommand(opcion), opcion => CanExecuteMostrarSubmenuCommand(opcion), true)); }
        }

        /// <summary>
        /// A tap on an open menu closes it. A tap on a closed menu first closes every other
        /// document's menu, then opens this one. The menu then closes on its own after the delay,
        /// and if the user has already closed it, setting false again has no further effect.
        /// </summary>
        private async Task ExecuteMostrarSubmenuCommand(MiGestorDocumentoCompartidoListItemViewModel opcion)
        {
            if (opcion.MenuVisible)
            {
                opcion.MenuVisible = false;
            }
            else
            {
                Documentos?.ForEach(x => x.MenuVisible = false);
                opcion.MenuVisible = !opcion.MenuVisible;
                // 8000 ms, so an opened submenu stays visible for at most eight seconds.
                await Task.Delay(8000);
                opcion.MenuVisible = false;
            }
        }

        private bool CanExecuteMostrarSubmenuCommand(MiGestorDocumentoCompartidoListItemViewModel opcion)
        {
            return opcion != null;
        }


        private IMvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel> _descargarDocumentoCommand;

        /// <summary>
        /// Private because the items receive this command through MappingListadoDocumentos instead
        /// of binding to it on the view model.
        /// </summary>
        private IMvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel> DescargarDocumentoCommand
        {
            get { return _descargarDocumentoCommand ?? (_descargarDocumentoCommand = new MvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel>(async doc => await ExecuteDescargarDocumentoCommand(doc), doc => CanExecuteDescargarDocumentoCommand(doc))); }
        }

        /// <summary>
        /// The downloaded Data is base64 and is decoded to bytes, and invalid base64 throws into
        /// the catch below. A "pdf" extension, compared case-sensitively, goes to OpenPdf with a
        /// ddMMyyyy date and "_" in front of the name. Any other file is saved under a timestamped
        /// name and opened with the MAUI Launcher.
        /// </summary>
        private async Task ExecuteDescargarDocumentoCommand(MiGestorDocumentoCompartidoListItemViewModel doc)
        {
            try
            {
                IsBusy = true;

                var doc_descargado = await _miGestorManager.DescargarDocumento(doc.Id);

                if (doc.Extension == "pdf")
                {
                    await _documentManager.OpenPdf(Convert.FromBase64String(doc_descargado.Data), DateTime.Now.ToString("ddMMyyyy") + "_" + doc_descargado.Nombre, doc_descargado.Nombre);
                }
                else
                {
                    string sFileName = _fileService.SaveDocument(Convert.FromBase64String(doc_descargado.Data), CalcularNombreFicheroUnico(doc_descargado.Nombre));

                    await Launcher.OpenAsync(new OpenFileRequest
                    {
                        File = new ReadOnlyFile(sFileName),
                        Title = doc.Nombre,
                    });
                }

                // The audit event is queued only after the document has opened without throwing.
                Services.TaskExtensions.LogExceptions(Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.MuroAbrirUnDocumentoCompartido));

            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteDescargarDocumentoCommand(MiGestorDocumentoCompartidoListItemViewModel doc)
        {
            return doc != null;
        }

        private IMvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel> _eliminarDocumentoCommand;

        private IMvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel> EliminarDocumentoCommand
        {
            get { return _eliminarDocumentoCommand ?? (_eliminarDocumentoCommand = new MvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel>(async doc => await ExecuteEliminarDocumentoCommand(doc), doc => CanExecuteEliminarDocumentoCommand(doc))); }
        }

        /// <summary>
        /// If the user declines the confirmation, nothing is sent. After a successful delete the
        /// first page is reloaded, which drops any pages added through "load more". A false result
        /// shows an error alert and keeps the list as it is.
        /// </summary>
        private async Task ExecuteEliminarDocumentoCommand(MiGestorDocumentoCompartidoListItemViewModel doc)
        {
            try
            {
                if (await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("ConfirmarEliminarDescripcion"), GetLocalizedText("ConfirmarEliminarTitulo"), GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"), false, false))
                {
                    IsBusy = true;

                    var eliminado = await _miGestorManager.EliminarDocumento(doc.Id);

                    if (eliminado)
                    {
                        await LoadDocumentos();
                    }
                    else
                    {
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorEliminarDescripcion"),
                                                                        GetLocalizedText("ErrorEliminarTitulo"),
                                                                        GetLocalizedText("Ok"));
                    }
                }
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteEliminarDocumentoCommand(MiGestorDocumentoCompartidoListItemViewModel doc)
        {
            return doc != null;
        }

        private IMvxAsyncCommand<MiGestorInfoContactoListItemView> _seleccionarGestorCommand;

        public IMvxAsyncCommand<MiGestorInfoContactoListItemView> SeleccionarGestorCommand
        {
            get { return _seleccionarGestorCommand ?? (_seleccionarGestorCommand = new MvxAsyncCommand<MiGestorInfoContactoListItemView>(opcion => ExecuteSeleccionarGestorCommand(opcion), opcion => CanExecuteSeleccionarGestorCommand(opcion))); }
        }

        /// <summary>
        /// The selection is stored on the server for non-business users only. Then filters are
        /// reset, the panel is hidden and InicializarDatos rebuilds Cabecera and Contacto.
        /// Documents are reloaded last, unfiltered.
        /// </summary>
        private async Task ExecuteSeleccionarGestorCommand(MiGestorInfoContactoListItemView opcion)
        {
            try
            {
                IsBusy = true;

                if (Contacto != null)
                {
                    if (!Contacto.EsGestorNegocio)
                    {
                        await _miGestorManager.SeleccionarGestorActivo(opcion.Nif);
                    }
                }

                FiltroActual = CrearFiltroPorDefecto();
                FiltrosAplicados = new ObservableCollection<KeyValueString>();

                FiltrosVisible = false;

                await InicializarDatos();

                // This must come after InicializarDatos, which assigns a new Contacto. Setting it
                // earlier would be lost with the old instance.
                Contacto.GestorSeleccionado = opcion;
                await RaisePropertyChanged(nameof(Contacto.Gestores));

                await LoadDocumentos();

            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteSeleccionarGestorCommand(MiGestorInfoContactoListItemView opcion)
        {
            // Disabled for a null option and for the manager that is already selected. For
            // example, with "A" selected, tapping "A" does nothing.
            return opcion != null && opcion.Nif != Contacto?.GestorSeleccionado?.Nif;
        }

        private void UpdateNoData()
        {
            // A null or empty Documentos shows the localized NoData text, and any item clears it.
            if (Documentos?.Any() == true)
            {
                NoDataStr = null;
            }
            else
            {
                NoDataStr = GetLocalizedText("NoData");
            }
        }

        /// <summary>
        /// Inserts a yyyyMMddHHmmss timestamp before the last dot, so "nota.txt" becomes "nota"
        /// followed by 14 digits and ".txt". A name with no dot, or whose only dot is its first
        /// character (position 0), is returned unchanged. A null or empty name gives an empty
        /// string.
        /// </summary>
        private string CalcularNombreFicheroUnico(string filename)
        {
            if (string.IsNullOrEmpty(filename))
                return string.Empty;

            int pos = filename.LastIndexOf('.');
            if (pos > 0)
            {
                return filename.Insert(pos, DateTime.Now.ToString("yyyyMMddHHmmss"));
            }

            return filename;
        }

        private bool _TieneGestorAsignado;

        /// <summary>
        /// Also decides CitasVisibles when the header is built, so it must be set before Cabecera
        /// is created.
        /// </summary>
        public bool TieneGestorAsignado
        {
            get { return _TieneGestorAsignado; }
            set { SetProperty(ref _TieneGestorAsignado, value); }
        }

        private bool _TieneGestorPrevio;

        public bool TieneGestorPrevio
        {
            get { return _TieneGestorPrevio; }
            set { SetProperty(ref _TieneGestorPrevio, value); }
        }

    }
}
