/*
 * Loads the user's operation sections, lets the user add featured operations, remove them and
 * reorder them, and then hands the edited list on for saving. Initialize builds GroupedItems from
 * the operations manager. The first group is treated as the featured group. FilterOperativas
 * rebuilds the other groups on each search but keeps that first group instance, so edits made to
 * it survive searching. AñadirEliminarEnlaceCommand and MoverOperacion change the featured group
 * and set the modified or reordered flags, which enable GuardarOperacionesDestacadasCommand. That
 * command sends the new order straight to the manager or goes to a detail screen.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.ViewModels;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using System.Collections.ObjectModel;
using System.Linq;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OperacionesDestacadas;

namespace TorteZa.Core.ViewModels
{
    public class EditarOperacionesDestacadasViewModel : BaseReturnableWizardViewModel<EditarOperacionesDestacadasViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => false;
        public override bool UsarSoloFlechaAtras => true;

        /// <summary>
        /// Server featured section as loaded at start. It is kept so the detail screen can compare
        /// the old featured links with the edited ones.
        /// </summary>
        private OperacionSeccion _destacadasOrigen;
        string _SearchText = string.Empty;
        /// <summary>
        /// Featured group as it is on screen, captured on each filter pass so non-featured links
        /// can be marked by title against the user's current choices.
        /// </summary>
        OperativasDestacadasGroup _destacadas;

        public EditarOperacionesDestacadasViewModel()
        {
        }

        /// <summary>
        /// IsBusy stays true for the whole load and is cleared in finally, even when loading fails
        /// and the error goes to HandleTalvotixError.
        /// </summary>
        public override async Task Initialize() 
        {
            await base.Initialize();

            try
            {

                IsBusy = true;
                Title = GetLocalizedText("Title");

                IPosicionGlobalManager productosManager = MvvmCross.Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();
                var productos = await productosManager.GetProductosSimplificados();

                await SetOperativasGroupInit();

            }
            catch (Exception ex)
            {              
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds one group per section in the order the manager returns them. Links in the
        /// featured section are marked both Destacado and SeccionDestacados. Links elsewhere are
        /// marked Destacado when a link with the same title appears in the original featured
        /// section.
        /// </summary>
        async Task SetOperativasGroupInit()
        {
            IOperativasManager operativasManager = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasManager>();
            var operativas = await operativasManager.RellenarTodasOperativas();
            // Null when no section has the featured context; MapEnlacesOperacionesDestacadasInit
            // then fails on its first non-featured link, and the error goes to
            // HandleTalvotixError.
            _destacadasOrigen = operativas.FirstOrDefault(g => g.Contexto == ContextoOperacion.Destacadas);

            // True only when the featured section and its link list both exist and the list is
            // empty. A null section gives a null count, which does not equal 0.
            MostrarTituloVisible = _destacadasOrigen?.Enlaces?.Count == 0;

            var groupedItems = new ObservableCollection<OperativasDestacadasGroup>();

            foreach (var operativa in operativas)
            {
                bool destacado = operativa.Contexto == ContextoOperacion.Destacadas;
                // Only the featured group gets the localized hint text; other groups get null.
                string ordenaYAñade = destacado ? GetLocalizedText("OrdenaYAñade") : null;
                groupedItems.Add(new OperativasDestacadasGroup(operativa.Orden, operativa.Titulo, MapEnlacesOperacionesDestacadasInit(operativa.Enlaces, destacado), ordenaYAñade));
            }

            GroupedItems = groupedItems;
        }

        List<EnlaceOperacionDestacada> MapEnlacesOperacionesDestacadasInit(List<Enlace> enlaces, bool destacado)
        {
            var result = new List<EnlaceOperacionDestacada>();
            foreach (var enlace in enlaces)
            {
                var operativa = new EnlaceOperacionDestacada(enlace);

                if (destacado)
                {
                    operativa.Destacado = operativa.SeccionDestacados = true;
                }
                else
                {
                    // The match is by title against the server's original featured list, not
                    // against later edits.
                    operativa.Destacado = _destacadasOrigen.Enlaces.Any(e => e.Titulo == enlace.Titulo);
                }

                // Every item shares the view model's single command instance, so a tap on any row
                // comes back to ExecuteAñadirEliminarEnlaceCommand.
                operativa.AñadirEliminarEnlaceCommand = AñadirEliminarEnlaceCommand;

                result.Add(operativa);
            }
            return result;
        }

        #region Properties

        public string SearchText
        {
            get => _SearchText;
            // Setting the text starts a rebuild of the groups. The task is not awaited, so the
            // setter returns before GroupedItems is replaced.
            set
            {
                SetProperty(ref _SearchText, value);
                FilterOperativas(value);
            }
        }

        bool _OperativasModificadas;
        public bool OperativasModificadas
        {
            get => _OperativasModificadas;
            // The setter raises CanExecuteChanged so the save button is re-evaluated whenever the
            // flag changes.
            set
            {
                SetProperty(ref _OperativasModificadas, value);
                GuardarOperacionesDestacadasCommand.RaiseCanExecuteChanged();
            }
        }

        bool _OperativasReordenadas;
        public bool OperativasReordenadas
        {
            get => _OperativasReordenadas;
            set
            {
                SetProperty(ref _OperativasReordenadas, value);
                GuardarOperacionesDestacadasCommand.RaiseCanExecuteChanged();
            }
        }

        bool _MostrarTituloVisible;

        public bool MostrarTituloVisible
        {
            get => _MostrarTituloVisible;
            set => SetProperty(ref _MostrarTituloVisible, value);
        }

        ObservableCollection<OperativasDestacadasGroup> _GroupedItems;
        public ObservableCollection<OperativasDestacadasGroup> GroupedItems
        {
            get => _GroupedItems;
            set
            {
                // Replacing the collection also re-evaluates the save command, since CanExecute
                // reads the flags at that moment.
                SetProperty(ref _GroupedItems, value);
                GuardarOperacionesDestacadasCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        async Task FilterOperativas(string textToSearch)
        {
            try
            {

                var operativasManager = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasManager>();

                // An empty search restores every section. The first group is still the edited one
                // that SetOperativasGroup carries over.
                if (string.IsNullOrEmpty(textToSearch))
                {
                    SetOperativasGroup(
                        await operativasManager.RellenarTodasOperativas()
                        );
                }

                else
                {

                    string word = textToSearch.ToLower();
                    // The match is a case-insensitive and accent-insensitive substring test on
                    // link titles. Sections with no match are dropped, and matching sections are
                    // rebuilt with only their matching links. For example, "TRANSF" keeps only
                    // links whose title contains "transf" once accents are removed.
                    var operativasToShow = (await operativasManager.RellenarTodasOperativas())
                         .Where(o => o.Enlaces.Any(d => d.Titulo.QuitarAcentuacion().ToLower().Contains(word.QuitarAcentuacion().ToLower())))
                         .Select(p => new OperacionSeccion
                         {
                             Contexto = p.Contexto,
                             Enlaces = p.Enlaces.Where(d => d.Titulo.QuitarAcentuacion().ToLower().Contains(word.QuitarAcentuacion().ToLower())).ToList(),
                             Orden = p.Orden,
                             Titulo = p.Titulo
                         });

                    SetOperativasGroup(operativasToShow?.ToList());
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        void SetOperativasGroup(List<OperacionSeccion> operativasToShow)
        {

            var groupedItems = new ObservableCollection<OperativasDestacadasGroup>();

            // The current first group is reused rather than rebuilt, so additions, removals and
            // reordering of featured links persist across searches.
            if (GroupedItems != null && GroupedItems.ElementAtOrDefault(0) != null)
            {
                groupedItems.Add(GroupedItems.ElementAtOrDefault(0));
            }
            _destacadas = GroupedItems.ElementAtOrDefault(0);

            foreach (var operativa in operativasToShow)
            {
                bool destacado = operativa.Contexto == ContextoOperacion.Destacadas;
                string ordenaYAñade = destacado ? GetLocalizedText("OrdenaYAñade") : null;
                // A featured section from the manager is added only when there is no current
                // collection. Otherwise it is skipped, because the existing first group already
                // stands in for it.
                if ((operativa.Contexto == ContextoOperacion.Destacadas && GroupedItems == null) || operativa.Contexto != ContextoOperacion.Destacadas)
                {
                    groupedItems.Add(new OperativasDestacadasGroup(operativa.Orden, operativa.Titulo,
                        MapEnlacesOperacionesDestacadas(operativa.Enlaces, destacado), ordenaYAñade));
                }
            }

            GroupedItems = groupedItems;
        }

        /// <summary>
        /// Same mapping as MapEnlacesOperacionesDestacadasInit, except that non-featured links are
        /// checked by title against the featured group currently on screen.
        /// </summary>
        List<EnlaceOperacionDestacada> MapEnlacesOperacionesDestacadas(List<Enlace> enlaces, bool destacado)
        {
            var result = new List<EnlaceOperacionDestacada>();
            foreach (var enlace in enlaces)
            {
                var operativa = new EnlaceOperacionDestacada(enlace);

                if (destacado)
                {
                    operativa.Destacado = operativa.SeccionDestacados = true;
                }
                else
                {
                    operativa.Destacado = _destacadas.Any(e => e.Titulo == enlace.Titulo);
                }

                operativa.AñadirEliminarEnlaceCommand = AñadirEliminarEnlaceCommand;

                result.Add(operativa);
            }
            return result;
        }

        /// <summary>
        /// Moves an item within the featured group and renumbers Orden to match the new positions.
        /// For example, moving from 0 to 2 in [A,B,C] removes A to give [B,C], then inserts it at 2
        /// to give [B,C,A], with Orden 0, 1 and 2.
        /// </summary>
        public async Task MoverOperacion(int posicionInicial, int posicionFinal)
        {
            try
            {

                var posicionMinima = Math.Min(posicionInicial, posicionFinal);
                var posicionMaxima = Math.Max(posicionInicial, posicionFinal);

                // Both indices must fall within the featured group. Otherwise the exception is
                // caught below and reported without interrupting the screen.
                if (posicionMinima < 0 ||
                    posicionMaxima >= GroupedItems.ElementAtOrDefault(0).Count())
                {
                    throw new ArgumentOutOfRangeException("Indices de operaciones fuera de rango");
                }
                var grupoOperaciones = GroupedItems.ElementAtOrDefault(0);

                var operacionMovida = grupoOperaciones.ElementAt(posicionInicial);
                grupoOperaciones.Remove(operacionMovida);

                grupoOperaciones.Insert(posicionFinal, operacionMovida);
                // IndexOf runs after the insert, so each Orden equals the item's final position.
                grupoOperaciones.ForEach(prod => prod.Orden = grupoOperaciones.IndexOf(prod));

                // Marks the screen as reordered, which enables saving even when no item was added
                // or removed.
                OperativasReordenadas = true;
                await RaisePropertyChanged(nameof(GroupedItems));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        IMvxAsyncCommand<EnlaceOperacionDestacada> _añadirEliminarEnlaceCommand;

        public IMvxAsyncCommand<EnlaceOperacionDestacada> AñadirEliminarEnlaceCommand
            => _añadirEliminarEnlaceCommand ?? (_añadirEliminarEnlaceCommand = new MvxAsyncCommand<EnlaceOperacionDestacada>(async (enlace) => await ExecuteAñadirEliminarEnlaceCommand(enlace), (enlace) => CanExecuteAñadirEliminarEnlaceCommand()));
        /// <summary>
        /// Toggles a link in or out of the featured group. The first group may hold from 2 to 11
        /// items: adding is refused at 11 and removing is refused at 2, and each refusal shows a
        /// dialog.
        /// </summary>
        private async Task ExecuteAñadirEliminarEnlaceCommand(EnlaceOperacionDestacada enlace)
        {
            try
            {
                bool añadir = enlace.Destacado ? false : true;
                var destacados = GroupedItems.ElementAtOrDefault(0);

                if (añadir)
                {
                    // Adding is allowed while the group has fewer than 11 items, so the 11th item
                    // can still be added.
                    if (destacados.Count() < 11)
                    {
                        // A copy goes into the featured group, and the tapped row itself is also
                        // marked Destacado so its section shows it as chosen. The copy constructor
                        // does not copy flags or the command, so they are set here.
                        var creacionDestacado = new EnlaceOperacionDestacada(enlace);
                        creacionDestacado.Destacado = creacionDestacado.SeccionDestacados = enlace.Destacado = true;
                        creacionDestacado.AñadirEliminarEnlaceCommand = AñadirEliminarEnlaceCommand;

                        destacados.Add(creacionDestacado);

                        OperativasModificadas = true;
                    }
                    else
                    {
                        await _navigationService.ShowConfirmationDialogAsync(
                                message: GetLocalizedText("MaximoOperaciones"),
                                title: GetLocalizedText("Aviso"),
                                okText: GetLocalizedText("Ok"),
                                buttonCancelText: string.Empty,
                                okButtonStyle: ConfirmationButtonStyle.Azul,
                                cancelButtonStyle: ConfirmationButtonStyle.Blanco
                            );
                        return;
                    }
                }
                else
                {
                    // Removal needs more than 2 items, so the group never drops below the save
                    // minimum of 2.
                    if (destacados.Count() > 2)
                    {
                        if (enlace.SeccionDestacados)
                        {
                            // The tapped row is the featured copy itself. After it is removed,
                            // every row with the same title in every group has its Destacado
                            // flipped, which clears the mark on the row in its own section.
                            destacados.Remove(enlace);

                            foreach (var grupo in GroupedItems)
                            {
                                foreach (var operacion in grupo)
                                {
                                    if (operacion.Titulo == enlace.Titulo)
                                    {
                                        operacion.Destacado = !operacion.Destacado;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The tapped row is in a normal section, so the featured copy is found
                            // by title and removed.
                            destacados.Remove(destacados.FirstOrDefault(d => d.Titulo == enlace.Titulo));
                            enlace.Destacado = false;
                        }
                        OperativasModificadas = true;
                    }
                    else
                    {
                        await _navigationService.ShowConfirmationDialogAsync(
                                message: GetLocalizedText("MinimoAgregarOperaciones"),
                                title: GetLocalizedText("Aviso"),
                                okText: GetLocalizedText("Ok"),
                                buttonCancelText: string.Empty,
                                okButtonStyle: ConfirmationButtonStyle.Azul,
                                cancelButtonStyle: ConfirmationButtonStyle.Blanco
                            );
                        return;
                    }
                }
                // Recalculated from the featured group's count after the change. With the limits
                // above, the group still holds at least one item.
                MostrarTituloVisible = destacados.Count() == 0;
                await RaisePropertyChanged(() => GroupedItems);

            }
            catch (Exception ex)
            {                
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Always enabled; the limits are enforced inside the handler with dialogs.
        /// </summary>
        private bool CanExecuteAñadirEliminarEnlaceCommand()
        {
            return true;
        }

        IMvxAsyncCommand _GuardarOperacionesDestacadasCommand;

        public IMvxAsyncCommand GuardarOperacionesDestacadasCommand
            => _GuardarOperacionesDestacadasCommand ?? (_GuardarOperacionesDestacadasCommand = new MvxAsyncCommand(async () => await ExecuteGuardarOperacionesDestacadasCommand(), () => CanExecuteGuardarOperacionesDestacadasCommand()));
        /// <summary>
        /// Builds Enlace values from the featured group in its displayed order, carrying each
        /// item's Orden, and requires at least 2 of them.
        /// </summary>
        private async Task ExecuteGuardarOperacionesDestacadasCommand()
        {
            try
            {

                var operativas = new List<Enlace>();
                foreach (var operativa in GroupedItems.ElementAtOrDefault(0).ToList())
                {
                    operativas.Add(
                        new Enlace(operativa.Orden, operativa.Titulo, operativa.Descripcion, operativa.Icono, operativa.Accion, operativa.TipoOperativa));
                }

                //Mínimo 2 destacados 
                if (operativas.Count < 2)
                {
                    await _navigationService.ShowConfirmationDialogAsync(
                            message: GetLocalizedText("MinimoAgregarOperaciones"), 
                            title: GetLocalizedText("Aviso"),
                            okText: GetLocalizedText("Aceptar"),
                            buttonCancelText: string.Empty,
                            okButtonStyle: ConfirmationButtonStyle.Azul,
                            cancelButtonStyle: ConfirmationButtonStyle.Blanco
                        );
                    return;
                }


                // When no item was added or removed, only the order changed. In that case the
                // operation types are sent in the new order and the confirmation screen is shown.
                // Otherwise the detail screen receives both the original featured links and the
                // new ones.
                if (!OperativasModificadas)
                {
                    IOperacionesDestacadasManager operativasManager = MvvmCross.Mvx.IoCProvider.Resolve<IOperacionesDestacadasManager>();
                    UpdateOperacionesDestacadasUsuarioRequest updateOperacionesDestacadasUsuarioRequest = new UpdateOperacionesDestacadasUsuarioRequest() { Operativas = operativas.Select(o => o.TipoOperativa).ToList() };
                    await operativasManager.UpdateOperacionesDestacadas(updateOperacionesDestacadasUsuarioRequest);
                    await _navigationService.Navigate<EditarOperacionesDestacadasConfirmacionViewModel,
                    EditarOperacionesDestacadasConfirmacionViewModelArgs>
                    (new EditarOperacionesDestacadasConfirmacionViewModelArgs());
                }
                else
                {
                    EditarOperacionesDestacadasDetalleViewModelArgs editarOperacionesDestacadasDetalleViewModelArgs = new EditarOperacionesDestacadasDetalleViewModelArgs()
                    {
                        OperativasDestacadasPrevias = _destacadasOrigen.Enlaces,
                        OperativasDestacadas = operativas
                    };
                    await _navigationService.Navigate<EditarOperacionesDestacadasDetalleViewModel, EditarOperacionesDestacadasDetalleViewModelArgs>(editarOperacionesDestacadasDetalleViewModelArgs);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Reads the backing fields directly. Save is enabled once anything was added, removed or
        /// reordered.
        /// </summary>
        private bool CanExecuteGuardarOperacionesDestacadasCommand()
        {
            return _OperativasModificadas || _OperativasReordenadas;
        }
    }
    /// <summary>
    /// Bindable row for one operation. Only Destacado and SeccionDestacados raise change
    /// notifications, so the view updates when the add and remove handlers flip them.
    /// </summary>
    public class EnlaceOperacionDestacada : ParcialBaseViewModel
    {
        bool _destacado;
        bool _seccionDestacados;


        public EnlaceOperacionDestacada()
        {
        }

        /// <summary>
        /// Leaves TipoOperativa at its default, unlike the two copy constructors.
        /// </summary>
        public EnlaceOperacionDestacada(int orden, string titulo, string descripcion, string icono, Accion accion)
        {
            Orden = orden;
            Titulo = titulo;
            Descripcion = descripcion;
            Icono = icono;
            Accion = accion;
        }

        public EnlaceOperacionDestacada(Enlace enlace)
        {
            Orden = enlace.Orden;
            Titulo = enlace.Titulo;
            Descripcion = enlace.Descripcion;
            Icono = enlace.Icono;
            Accion = enlace.Accion;
            TipoOperativa = enlace.TipoOperativa;
        }

        /// <summary>
        /// Copies the data fields only. Destacado, SeccionDestacados and the command start unset,
        /// and callers assign them.
        /// </summary>
        public EnlaceOperacionDestacada(EnlaceOperacionDestacada enlace)
        {
            Orden = enlace.Orden;
            Titulo = enlace.Titulo;
            Descripcion = enlace.Descripcion;
            Icono = enlace.Icono;
            Accion = enlace.Accion;
            TipoOperativa = enlace.TipoOperativa;
        }


        public int Orden { get; set; }
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public string Icono { get; set; }
        public Accion Accion { get; set; }
        public TipoOperativa TipoOperativa { get; set; }

        public bool Destacado { get => _destacado; set => SetProperty(ref _destacado, value); }
        public bool SeccionDestacados { get => _seccionDestacados; set => SetProperty(ref _seccionDestacados, value); }

        public IMvxAsyncCommand<EnlaceOperacionDestacada> AñadirEliminarEnlaceCommand { get; internal set; }
    }
}
