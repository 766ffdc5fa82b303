/*
 * Lets the user pick which of their contracts is active. Initialize reads the signed-in user's
 * contracts and gives any unnamed one a localized label. It then splits them into the one whose
 * Valor matches App.Usuario.ContratoEnCurso and all the rest, and builds GroupedItems from those
 * two parts. ContratoSelectedCommand saves the chosen contract as the default through the
 * profiling manager and writes it back onto App.Usuario. It then navigates to a home screen picked
 * by platform and by the AccesoBeltelin argument. App.Usuario is the shared state, and it is both
 * read and written here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class SeleccionContratoViewModel : BaseViewModel<SeleccionContratoViewModelArgs>
    {
        private readonly IUserManager _userManager;
        private readonly IPerfiladoManager _perfiladoManager;
        /// <summary>
        /// Every contract of the signed-in user, both the current one and the others; filled in
        /// Initialize.
        /// </summary>
        private List<Contrato> _AllContratos;
        private Contrato _contratoEnCurso;
        private List<Contrato> _contratos;
        private List<SeleccionContratoGroup> _GroupedItems;
        private IMvxCommand _contratoSelectedCommand;

        public SeleccionContratoViewModel(
            IUserManager userManager,
            IPerfiladoManager perfiladoManager)
        {
            _userManager = userManager;
            _perfiladoManager = perfiladoManager;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // A null Contratos list throws on the next call and ends up in
                // HandleTalvotixError.
                _AllContratos = App.Usuario.Contratos;

                _AllContratos.ForEach(cont =>
                {
                    // Contracts with a null or empty Nombre show the localized "Contrato" text
                    // instead.
                    if (string.IsNullOrEmpty(cont.Nombre))
                    {
                        cont.Nombre = GetLocalizedText("Contrato");
                    }
                });

                // Matching is by Valor. When nothing matches, ContratoEnCurso is null and
                // SetContratosGroup leaves out the recent group. Example: contracts with Valor A,
                // B and C, with B current, give ContratoEnCurso B and Contratos [A, C].
                ContratoEnCurso = _AllContratos.FirstOrDefault(co => co.Valor.Equals(App.Usuario.ContratoEnCurso));
                Contratos = _AllContratos.Where(co => !co.Valor.Equals(App.Usuario.ContratoEnCurso)).ToList();

                SetContratosGroup();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds up to two groups. Order 0 holds the current contract, and only when there is one.
        /// Order 1 holds the remaining contracts and is added even when that list is empty.
        /// </summary>
        private void SetContratosGroup()
        {
            var grouped = new List<SeleccionContratoGroup>();

            if (ContratoEnCurso != null)
            {
                // The recent group gets a new Contrato with only Codigo, Nombre and Valor copied,
                // so selecting it passes a different object from the one in _AllContratos.
                grouped.Add(new SeleccionContratoGroup(0,
                    GetLocalizedText("RecientesKey"),
                    new List<Contrato>
                    {
                        new Contrato(){ Codigo = ContratoEnCurso.Codigo, Nombre = ContratoEnCurso.Nombre, Valor = ContratoEnCurso.Valor }
                    }));
            }

            grouped.Add(new SeleccionContratoGroup(1,
                GetLocalizedText("MisContratosKey"),
                Contratos));

            // A new list is assigned instead of the old one being changed, so SetProperty sees a
            // different reference and notifies bindings.
            GroupedItems = grouped;
        }

        public Contrato ContratoEnCurso
        {
            get { return _contratoEnCurso; }
            set { SetProperty(ref _contratoEnCurso, value); }
        }

        public List<Contrato> Contratos
        {
            get { return _contratos; }
            set { SetProperty(ref _contratos, value); }
        }

        public List<SeleccionContratoGroup> GroupedItems
        {
            get { return _GroupedItems; }
            set { SetProperty(ref _GroupedItems, value); }
        }

        public IMvxCommand ContratoSelectedCommand
        {
            get
            {
                // Created on first access and reused after that.
                return _contratoSelectedCommand ??
                       (_contratoSelectedCommand = new MvxCommand<Contrato>(
                           async selection =>
                           {
                               // A null selection or a missing user does nothing.
                               if (selection != null && App.Usuario != null)
                               {
                                   ContratoEnCurso = selection;
                                   // This stores Codigo for now. ContratoSelectedExecute replaces
                                   // it with Valor, the field Initialize compares against, but
                                   // only after the default has been saved.
                                   App.Usuario.ContratoEnCurso = selection.Codigo;
                                   await ContratoSelectedExecute(selection);
                               }
                           }));
            }
        }

        /// <summary>
        /// Saves the default contract first, then navigates. If saving throws, no navigation
        /// happens, the catch clears IsBusy and the error is reported.
        /// </summary>
        async Task ContratoSelectedExecute(Contrato selected)
        {
            try
            {
                IsBusy = true;
                await _perfiladoManager.SetContratoPorDefecto(selected.Codigo);

                App.Usuario.ContratoEnCurso = selected.Valor;

                // Missing arguments are treated as a normal, non-Beltelin entry.
                if (InputParameter == null || !InputParameter.AccesoBeltelin)
                {
                    // If the device is neither Android nor iOS, nothing is navigated to in this
                    // branch.
                    if (App.IsAndroid())
                    {
                        await _navigationService.Navigate<MainViewModel>();
                    }
                    else if (App.IsiOS())
                    {
                        await _navigationService.Navigate<HomeResumenViewModel>();
                    }
                }
                else
                {
                    // The Beltelin welcome comes first when the tutorial manager asks for it,
                    // whatever the platform.
                    if (Mvx.IoCProvider.Resolve<ITutorialManager>().MostrarBienvenidaBeltelin())
                    {
                        await _navigationService.Navigate<BeltelinPrimerosPasosViewModel>();
                    }
                    else
                    {
                        if (App.IsAndroid())
                        {
                            await _navigationService.Navigate<BeltelinMainViewModel>();
                        }
                        else if (App.IsiOS())
                        {
                            await _navigationService.Navigate<BeltelinHomeResumenViewModel>();
                        }
                    }
                }

                // On iOS, asks the presenter to remove this view model's view once the new screen
                // is shown.
                if (App.IsiOS())
                {
                    _navigationService.ChangePresentation(new MvvmCross.Presenters.Hints.MvxRemovePresentationHint(GetType()));
                }

                // IsBusy stays true for three seconds after navigating and is only then cleared.
                await Task.Delay(3 * 1000);
                IsBusy = false;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// On Android, a null user closes the selector as soon as it reappears. Every appearance
        /// clears IsBusy.
        /// </summary>
        public override void ViewAppearing()
        {
            base.ViewAppearing();

            if (App.IsAndroid() && App.Usuario == null)
            {
                _navigationService.Close(this);
            }

            IsBusy = false;
        }
    }
}
