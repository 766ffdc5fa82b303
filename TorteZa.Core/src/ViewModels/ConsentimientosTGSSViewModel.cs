/*
 * First step of the TGSS consent wizard. It picks the consent to show, preselects the option that
 * matches its stored state, and lets the user accept or reject it. FirmarCommand writes the choice
 * into the consent's Estado and then navigates to ConsentimientosTGSSFirmaViewModel, passing the
 * same object. The consent comes from InputParameter when one was given; otherwise it is looked up
 * through GetConsentimientosDisponibles. Each change to AutorizacionSeleccionado re-evaluates the
 * sign command, so the button follows the rules in CanExecuteFirmarCommand.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos;
using TorteZa.Core.JaltatixManagers.Consentimientos;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ConsentimientosTGSSViewModel : BaseReturnableWizardViewModel<ConsentimientosTGSSViewModelArgs>
    {
        /// <summary>
        /// The user can return to this step, unlike the signing step after it.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// null means no option has been chosen yet, which keeps FirmarCommand disabled.
        /// </summary>
        private bool? _autorizacionSeleccionado;
        private IMvxCommand<bool> _seleccionarAutorizacionCommand;
        /// <summary>
        /// Kept equal to AutorizacionSeleccionado == false, both by
        /// ExecuteSeleccionarAutorizacionCommand and by the preselection in PrecargaConsentimiento.
        /// </summary>
        private bool _noSeleccionado;
        private IMvxAsyncCommand _firmarCommand;

        /// <summary>
        /// The object is edited in place: ExecuteFirmarCommand writes its Estado and hands the same
        /// object to the signing step.
        /// </summary>
        public Consentimiento AuxConsentimiento { get; set; }

        public ConsentimientosTGSSViewModel() : base()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await PrecargaConsentimiento();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }      

        private async Task PrecargaConsentimiento()
        {
            //Rellenamos
            if (InputParameter != null)
            {
                // When args exist, their Consentimiento is used even if it is null, and no lookup
                // is made. A null consent keeps the sign command disabled.
                AuxConsentimiento = InputParameter.Consentimiento;
            }
            else
            {
                var consentimientosManager = Mvx.IoCProvider.Resolve<IConsentimientosManager>();
                var consentimientosDisponibles = await consentimientosManager.GetConsentimientosDisponibles();

                if (consentimientosDisponibles != null && consentimientosDisponibles.Consentimientos != null && consentimientosDisponibles.Consentimientos.Any())
                {
                    // Every TGSS entry overwrites the previous one, so with two TGSS entries the
                    // second one is used. If there is no match, AuxConsentimiento stays null.
                    foreach (var item in consentimientosDisponibles.Consentimientos)
                    {
                        if (item != null && (item.TipoConsentimiento == (int)TipoConsentimiento.TGSS))
                        {
                            AuxConsentimiento = item;
                        }
                    }
                }
            }

            // The preselected option mirrors the stored state. A Sin_Responder state preselects
            // nothing, so the user has to choose first.
            if (AuxConsentimiento?.Estado == (int)EstadoConsentimiento.Aceptado)
            {
                AutorizacionSeleccionado = true;
                NoSeleccionado = false;
            }
            else if (AuxConsentimiento?.Estado == (int)EstadoConsentimiento.Rechazado)
            {
                AutorizacionSeleccionado = false;
                NoSeleccionado = true;
            }            
        }

        public bool? AutorizacionSeleccionado
        {
            get { return _autorizacionSeleccionado; }
            set 
            { 
                SetProperty(ref _autorizacionSeleccionado, value);
                // Raising CanExecuteChanged on every set also covers the preselection made during
                // Initialize, so the button state is correct before the first tap.
                FirmarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxCommand<bool> SeleccionarAutorizacionCommand => _seleccionarAutorizacionCommand ?? (_seleccionarAutorizacionCommand = new MvxCommand<bool>(
          (opcion) =>
          {
              ExecuteSeleccionarAutorizacionCommand(opcion);
          }));

        private void ExecuteSeleccionarAutorizacionCommand(bool opcion)
        {
            AutorizacionSeleccionado = opcion;
            // A null value cannot reach this point, because the command passes a bool. So
            // NoSeleccionado is simply the negation of opcion.
            if (AutorizacionSeleccionado == false)
            {
                NoSeleccionado = true;
            }
            else
            {
                NoSeleccionado = false;
            }
        }

        public bool NoSeleccionado
        {
            get { return _noSeleccionado; }
            set { SetProperty(ref _noSeleccionado, value); }
        }

        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteFirmarCommand();
        }, () => CanExecuteFirmarCommand()));

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // The chosen option becomes the consent's Estado, which the signing step sends as
                // EstadoConsentimiento. With no choice, the stored Estado is left unchanged.
                if (AutorizacionSeleccionado != null && AutorizacionSeleccionado == true)
                {
                    AuxConsentimiento.Estado = (int)EstadoConsentimiento.Aceptado;
                }
                else if (AutorizacionSeleccionado != null && AutorizacionSeleccionado == false)
                {
                    AuxConsentimiento.Estado = (int)EstadoConsentimiento.Rechazado;
                }

                var argsFirma = new ConsentimientosTGSSFirmaViewModelArgs()
                {
                    Consentimiento = AuxConsentimiento
                };

                // Errors while navigating go to HandleTalvotixError, and IsBusy is cleared in
                // every case.
                await _navigationService.Navigate<ConsentimientosTGSSFirmaViewModel, ConsentimientosTGSSFirmaViewModelArgs>(argsFirma);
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
        /// Signing is allowed only when the choice would change the stored state. For example, if
        /// the consent is Aceptado, choosing true keeps the button disabled and choosing false
        /// enables it. From Sin_Responder, any choice enables it. Any other state never enables it.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            if (!AutorizacionSeleccionado.HasValue || AuxConsentimiento == null)
            {
                return false;
            }

            switch (AuxConsentimiento.Estado)
            {
                case (int)EstadoConsentimiento.Aceptado:
                    return !AutorizacionSeleccionado.Value;
                case (int)EstadoConsentimiento.Rechazado:
                    return AutorizacionSeleccionado.Value;
                case (int)EstadoConsentimiento.Sin_Responder:
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Optional input. When it is absent, PrecargaConsentimiento fetches the available consents
    /// instead.
    /// </summary>
    public class ConsentimientosTGSSViewModelArgs : BaseViewModelArgs
    {
        public Consentimiento Consentimiento { get; set; }
    }
}
