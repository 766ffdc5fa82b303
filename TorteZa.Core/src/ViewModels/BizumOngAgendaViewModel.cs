/*
 * Lets the user pick one ONG from a list that IBizumComunManager returns, and returns it as a
 * one-element List<BizumDestinatarioViewModel> when the wizard step closes. Initialize loads the
 * entries through CargarOngs, wraps each one as a selectable item, keeps the full set in
 * _todosContactos and publishes a view grouped by initial in Contactos. Setting FiltroTexto
 * regroups a filtered subset of that full set, so filtering never removes entries from the master
 * list. SeleccionarOngCommand marks one item and enables ContinuarCommand, while cancel and back
 * close with a null result.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.BizumComun;
using TorteZa.Core.Managers.Contactos;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services.Contacto;
using TorteZa.Core.ViewModels.Bizum;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace TorteZa.Core.ViewModels
{
    public class BizumOngAgendaViewModelArgs : BaseViewModelArgs
    {
    }

    public class BizumOngAgendaViewModel : BaseReturnableWizardViewModel<BizumOngAgendaViewModelArgs, List<BizumDestinatarioViewModel>>
	{
		/// <summary>
		/// Unfiltered master list, assigned once in Initialize; FiltroTexto always filters from
		/// this, never from the grouped view.
		/// </summary>
		private IList<BizumContactoSeleccionableItemViewModel> _todosContactos;
		/// <summary>
		/// Grouped list bound to the screen, replaced on every filter change through the Contactos
		/// setter.
		/// </summary>
		private IList<ItemGroup<BizumContactoSeleccionableItemViewModel>> _contactos;
		private bool _noData;
		private IMvxAsyncCommand<BizumContactoSeleccionableItemViewModel> _seleccionarOngCommand;
		private BizumContactoSeleccionableItemViewModel _OngSeleccionada;
		private IMvxAsyncCommand _ContinuarCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        private string _filtroTexto = string.Empty;

        public BizumOngAgendaViewModel() : base()
		{
		}

		/// <summary>
		/// IsBusy goes true only after base initialization and is reset in finally whether loading
		/// succeeds or throws; exceptions go to HandleTalvotixError.
		/// </summary>
		public override async Task Initialize()
		{
			await base.Initialize();

			try
			{
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

				var contactosService = Mvx.IoCProvider.Resolve<IContactosManager>();

                var contactosONGs = await CargarOngs();

                var contactos = new List<BizumContactoSeleccionableItemViewModel>();
                foreach (var c in contactosONGs)
                    contactos.Add(new BizumContactoSeleccionableItemViewModel(c, false));

                _todosContactos = contactos;
                // Assigning through the property rather than the field also recomputes NoData.
                Contactos = AgruparContactosPorInicial(_todosContactos);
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
        /// Builds one ContactoItemViewModel per response item, named from Nombre after
        /// ToCamelCaseText, or from Alias when Nombre is null or empty. A null or empty response
        /// yields an empty list. Any exception returns whatever was built up to that point, so
        /// callers never see a load failure from here.
        /// </summary>
        private async Task<List<ContactoItemViewModel>> CargarOngs()
        {
            var bizumComunService = Mvx.IoCProvider.Resolve<IBizumComunManager>();
            var listaRetorno = new List<ContactoItemViewModel>();
            try
            {
                var responseService = await bizumComunService.ConsultaListadoOngs();
                if (responseService != null && responseService.Any())
                {
                    foreach (var item in responseService)
                    {
                        var contacto = new ContactoItemViewModel
                        {
                            Nombre = !string.IsNullOrEmpty(item.Nombre) ? $"{item.Nombre.ToCamelCaseText()}" : $"{item.Alias.ToCamelCaseText()}",
                            Telefono = item.Telefono,
                        };
                        listaRetorno.Add(contacto);
                    }
                }
                return listaRetorno.ToList();
            }
            catch (Exception)
            {
                return listaRetorno;
            }
        }

        public IList<ItemGroup<BizumContactoSeleccionableItemViewModel>> Contactos
        {
            get { return _contactos; }
            set
            {
                SetProperty(ref _contactos, value);
                // NoData becomes true for a null or empty grouping, including a filter that
                // matches nothing.
                NoData = value == null || !value.Any();
            }
        }
        
        /// <summary>
        /// Groups by the first character of Nombre, orders the groups by that key and numbers them
        /// by position. Example: "Cruz", "Aldeas", "Caritas" give group "A" at index 0 and group
        /// "C" at index 1 holding "Cruz" and "Caritas" in source order. A null Nombre gives a null
        /// key, and default string ordering puts that group first. A null input yields an empty
        /// list.
        /// </summary>
        private IList<ItemGroup<BizumContactoSeleccionableItemViewModel>> AgruparContactosPorInicial(IEnumerable<BizumContactoSeleccionableItemViewModel> contactos)
        {
            var grupo = contactos != null ? contactos.GroupBy(c => c.Nombre?.Substring(0, 1)).OrderBy(o => o.Key) : null;

            var retorno = new List<ItemGroup<BizumContactoSeleccionableItemViewModel>>();
            if (grupo != null)
            {
                for (var i = 0; i < grupo.Count(); i++)
                {
                    var g = grupo.ElementAt(i);
                    retorno.Add(new ItemGroup<BizumContactoSeleccionableItemViewModel>(i, g.Key, g.AsEnumerable()));
                }
            }

            return retorno;
        }

        public bool NoData
        {
            get { return _noData; }
            set { SetProperty(ref _noData, value); }
        }

        public string FiltroTexto
        {
            get { return _filtroTexto; }
            set
            {
                SetProperty(ref _filtroTexto, value);
				if (!string.IsNullOrEmpty(FiltroTexto))
				{
                    // The name match ignores case through ToLower on both sides, but the phone
                    // match is a plain substring test; for example, filter "cru" matches "Cruz
                    // Roja".
                    var lista = _todosContactos.Where(c => c.Nombre.ToLower().Contains(FiltroTexto.ToLower()) || c.Telefono.Contains(FiltroTexto));
                    Contactos = AgruparContactosPorInicial(lista);
				}
                else
                {
                    // A null or empty filter restores the full grouping.
                    Contactos = AgruparContactosPorInicial(_todosContactos);
                }
                        
            }
        }

		public IMvxAsyncCommand<BizumContactoSeleccionableItemViewModel> SeleccionarOngCommand => _seleccionarOngCommand ?? (_seleccionarOngCommand = new MvxAsyncCommand<BizumContactoSeleccionableItemViewModel>(async (BizumContactoSeleccionableItemViewModel contacto) => await ExecuteSeleccionarOngCommand(contacto)));
		/// <summary>
		/// Clears Seleccionado on every item in the groups currently shown, then marks the chosen
		/// one, so at most one visible item is selected; items hidden by the current filter keep
		/// their flag. Setting OngSeleccionada is what enables ContinuarCommand.
		/// </summary>
		private async Task ExecuteSeleccionarOngCommand(BizumContactoSeleccionableItemViewModel contacto)
		{
            foreach (var c in Contactos)
                foreach (var ss in c)
                    ss.Seleccionado = false;

            contacto.Seleccionado = true;
            OngSeleccionada = contacto;
        }

        public BizumContactoSeleccionableItemViewModel OngSeleccionada
		{
			get { return _OngSeleccionada; }
			set
			{
				SetProperty(ref _OngSeleccionada, value);
                // CanExecuteContinuarCommand depends only on this property, so the command state
                // must be refreshed on every change.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
		}

		public IMvxAsyncCommand ContinuarCommand => _ContinuarCommand ?? (_ContinuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
		/// <summary>
		/// Closes the step with a one-element list built from the selected ONG's phone and name;
		/// errors are passed to HandleTalvotixError with false.
		/// </summary>
		private async Task ExecuteContinuarCommand()
		{
			try
			{
                if (OngSeleccionada != null)
                    await _navigationService.Close(this, new List<BizumDestinatarioViewModel>(){new BizumDestinatarioViewModel(OngSeleccionada.Telefono, OngSeleccionada.Nombre)});
                else
                    await _navigationService.Close(this, new List<BizumDestinatarioViewModel>());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteContinuarCommand()
		{
            return OngSeleccionada != null;
        }

        /// <summary>
        /// Cancel and back both close with a null result, so the caller can tell them apart from
        /// Continuar, which returns a list.
        /// </summary>
        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.Close<List<BizumDestinatarioViewModel>>(this, null);
        }

        public override Task OnBackNavigation()
        {
            return _navigationService.Close<List<BizumDestinatarioViewModel>>(this, null);
        }
    }
}
