/*
 * Operations menu that shows sections of operation links, grouped for a list view and filterable
 * by search text. Initialize first awaits GetProductosSimplificados on IPosicionGlobalManager,
 * then builds the groups from IOperativasManager.RellenarTodasOperativas. Every change of
 * SearchText rebuilds GroupedItems from a fresh RellenarTodasOperativas call, either complete or
 * filtered by link title. Selecting a link with a non-blank action value changes presentation and
 * then navigates through the base Navigate. Sections whose Contexto is Destacadas expose a command
 * that opens EditarOperacionesDestacadasViewModel.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class OperativasViewModel : BaseViewModel<BaseViewModelArgs>
    {
        private string _SearchText;
        private List<OperativasGroup> _GroupedItems;
        private bool _ShowSearchBox;
        private IMvxAsyncCommand<Enlace> _OperativaSelectedCommand;
        private IMvxAsyncCommand _EditarOperacionesDestacadasCommand;

        public OperativasViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                // Awaited before the groups are built, so SetOperativasGroup runs only after this
                // request completes, and a failure here skips the groups and goes to the catch.
                await Mvx.IoCProvider.Resolve<IPosicionGlobalManager>().GetProductosSimplificados();

                await SetOperativasGroup();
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
        /// Each assignment starts a new filter run without awaiting it, so the setter returns first
        /// and GroupedItems is replaced when that run completes.
        /// </summary>
        public string SearchText
        {
            get { return _SearchText; }
            set
            {
                SetProperty(ref _SearchText, value);
                FilterOperativas(value);
            }
        }

        public List<OperativasGroup> GroupedItems
        {
            get { return _GroupedItems; }
            set { SetProperty(ref _GroupedItems, value); }
        }

        public bool ShowSearchBox
        {
            get { return _ShowSearchBox; }
            set { SetProperty(ref _ShowSearchBox, value); }
        }

        /// <summary>
        /// Null or empty text restores the full list. Otherwise a section is kept only when at
        /// least one Enlace title contains the query, with both sides compared after
        /// QuitarAcentuacion and ToLower. Each kept section is copied as a new OperacionSeccion
        /// holding just its matching links, and sections without a match are dropped entirely.
        /// </summary>
        private async Task FilterOperativas(string textToSearch)
        {
            try
            {
                IOperativasManager operativasManager = Mvx.IoCProvider.Resolve<IOperativasManager>();

                if (string.IsNullOrEmpty(textToSearch))
                {
                    var operativasTotales = await operativasManager.RellenarTodasOperativas();
                    await SetOperativasGroup(operativasTotales);
                    return;
                }

                string cadena = textToSearch.ToLower();
                IEnumerable<OperacionSeccion> opsfiltradas = (await operativasManager.RellenarTodasOperativas()).Where(o => o.Enlaces.Any(d => d.Titulo.QuitarAcentuacion().ToLower().Contains(cadena.QuitarAcentuacion().ToLower())))
                                                                                                                     .Select(p => new OperacionSeccion()
                                                                                                                     {
                                                                                                                         Contexto = p.Contexto,
                                                                                                                         Enlaces = p.Enlaces.Where(d => d.Titulo.QuitarAcentuacion().ToLower().Contains(cadena.QuitarAcentuacion().ToLower())).ToList(),
                                                                                                                         Orden = p.Orden,
                                                                                                                         Titulo = p.Titulo,
                                                                                                                     });

                await SetOperativasGroup(opsfiltradas?.ToList());

            }
            catch (Exception ex)
            {
				// Errors during filtering use navigateBack: false, unlike Initialize.
				await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// A null list means the full list is loaded from the manager. One OperativasGroup is made
        /// per section, in the order given, and GroupedItems receives a new list on every call, so
        /// SetProperty always sees a new reference.
        /// </summary>
        private async Task SetOperativasGroup(List<OperacionSeccion> operativasToShow = null)
        {
            if (operativasToShow == null)
            {
                operativasToShow = await Mvx.IoCProvider.Resolve<IOperativasManager>().RellenarTodasOperativas();
            }

            List<OperativasGroup> grupos = new List<OperativasGroup>();

            foreach (var item in operativasToShow)
            {
                OperativasGroup og = new OperativasGroup(item.Orden, item.Titulo, item.Enlaces);

                // Only Destacadas sections get the visible edit option, the shared
                // EditarOperacionesDestacadasCommand instance and the localized OrdenaYAñade
                // message; other groups keep the OperativasGroup defaults.
                if (item.Contexto == ContextoOperacion.Destacadas)
                {
                    og.EditarOperacionesVisible = true;
                    og.EditarOperacionesDestacadasCommand = EditarOperacionesDestacadasCommand;
                    og.Mensaje = GetLocalizedText("OrdenaYAñade");
                }

                grupos.Add(og);
            }

            GroupedItems = grupos;
        }

        public IMvxAsyncCommand<Enlace> OperativaSelectedCommand
        {
            get
            {
                return _OperativaSelectedCommand ??= new MvxAsyncCommand<Enlace>(async (Enlace selection) =>
                {
                    // A null selection is ignored.
                    if (selection != null)
                    {
                        Enlace enlace = selection;

                        await OperativaSelectedExecute(enlace);
                    }
                });
            }
        }

        private async Task OperativaSelectedExecute(Enlace enlace)
        {
            // Links with no action or a blank Valor do nothing, and the presentation is left
            // unchanged.
            if (enlace.Accion == null || string.IsNullOrWhiteSpace(enlace.Accion.Valor)) return;

            // The presentation change is awaited before Navigate is called with the link's title
            // and its action's Tipo, Valor and Texto.
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));

            Navigate(enlace.Titulo, enlace.Accion.Tipo, enlace.Accion.Valor, enlace.Accion.Texto, isPdfBuzon: false);
        }

        public IMvxAsyncCommand EditarOperacionesDestacadasCommand
        {
            get
            {
                return _EditarOperacionesDestacadasCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteEditarOperacionesDestacadasCommand();
                }, CanExecuteEditarOperacionesDestacadasCommand);
            }
        }

        private async Task ExecuteEditarOperacionesDestacadasCommand()
        {
            try
            {
                // Failures opening the edit screen are handled here with navigateBack: false, so
                // the exception does not leave the command.
                await _navigationService.Navigate<EditarOperacionesDestacadasViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteEditarOperacionesDestacadasCommand()
        {
            return true;
        }
    }
}
