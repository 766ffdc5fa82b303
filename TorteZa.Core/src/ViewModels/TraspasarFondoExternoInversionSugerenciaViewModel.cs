/*
 * Shows the details of a recommended fund, loads its share classes, and lets the user continue to
 * a fund transfer only after marking the fund as selected. Initialize copies display values from
 * InputParameter.FondoRecomendado and then calls LoadSubClases, which fills SubClases.
 * SeleccionarFondoCommand flips Seleccionado, and the Seleccionado setter refreshes whether
 * TraspasarFondoCommand can run. When that command runs, whether SubClases holds any class decides
 * the next screen, and InputParameter's account, amount and marketer data are passed on unchanged.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.Localization;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels
{
    public class TraspasarFondoExternoInversionSugerenciaViewModel : BaseReturnableWizardViewModel<TraspasarFondoExternoInversionSugerenciaViewModelArgs>
    {
        /// <summary>
        /// These overrides are read by BaseReturnableWizardViewModel, which defines what a
        /// non-returnable checkpoint and the cross-style cancel mean.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Stays null until LoadSubClases assigns a list, which may be empty. If loading fails, it
        /// stays null and the transfer command takes the direct path.
        /// </summary>
        private List<FondoSubClaseItemViewModel> subClases;
        private IMvxAsyncCommand _traspasarFondoCommand;
        private IMvxAsyncCommand _seleccionarFondoCommand;
        /// <summary>
        /// Starts false, so TraspasarFondoCommand is disabled until SeleccionarFondoCommand flips
        /// this value once.
        /// </summary>
        private bool seleccionado;
        private string nombre;
        private string _ejercicioStr = string.Empty;
        private string actual;
        private string rentabilidadTae1Anio;
        private string rentabilidadTae2Anio;
        private string rentabilidadTae3Anio;
        private string rentabilidadTae4Anio;
        private string rentabilidadTae5Anio;
        private string rentabilidadTae1AnioStr;
        private string rentabilidadTae2AnioStr;
        private string rentabilidadTae3AnioStr;
        private string rentabilidadTae4AnioStr;
        private string rentabilidadTae5AnioStr;
        private string nivelRiesgo;
        private string nivelRiesgoTitle;
        private string volatilidadStr;
        private string volatilidadTitle;

        public TraspasarFondoExternoInversionSugerenciaViewModel()
        {

        }



        /// <summary>
        /// Fills the display properties from InputParameter.FondoRecomendado. If InputParameter or
        /// the fund is null, the first read throws, and the exception is routed to
        /// HandleTalvotixError. IsBusy is cleared in every case.
        /// </summary>
        public override async Task Initialize()
        {
            // The base initialization runs outside the try block, so an exception from it skips
            // HandleTalvotixError and leaves IsBusy untouched.
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Values are copied as already formatted strings; nothing here parses or
                // recalculates them. The TAE values and their Str variants come separately from
                // the fund.
                Nombre = InputParameter.FondoRecomendado.Nombre;
                EjercicioStr = InputParameter.FondoRecomendado.EjercicioStr;
                Actual = InputParameter.FondoRecomendado.RentabilidadActualStr;
                RentabilidadTae1Anio = InputParameter.FondoRecomendado.RentabilidadTae1Anio;
                RentabilidadTae2Anio = InputParameter.FondoRecomendado.RentabilidadTae2Anio;
                RentabilidadTae3Anio = InputParameter.FondoRecomendado.RentabilidadTae3Anio;
                RentabilidadTae4Anio = InputParameter.FondoRecomendado.RentabilidadTae4Anio;
                RentabilidadTae5Anio = InputParameter.FondoRecomendado.RentabilidadTae5Anio;
                RentabilidadTae1AnioStr = InputParameter.FondoRecomendado.RentabilidadTae1AnioStr;
                RentabilidadTae2AnioStr = InputParameter.FondoRecomendado.RentabilidadTae2AnioStr;
                RentabilidadTae3AnioStr = InputParameter.FondoRecomendado.RentabilidadTae3AnioStr;
                RentabilidadTae4AnioStr = InputParameter.FondoRecomendado.RentabilidadTae4AnioStr;
                RentabilidadTae5AnioStr = InputParameter.FondoRecomendado.RentabilidadTae5AnioStr;
                NivelRiesgo = InputParameter.FondoRecomendado.NivelRiesgoStr;
                NivelRiesgoTitle = InputParameter.FondoRecomendado.NivelRiesgoTitle;
                VolatilidadStr = InputParameter.FondoRecomendado.VolatilidadStr;
                VolatilidadTitle = InputParameter.FondoRecomendado.VolatilidadTitle;

                // LoadSubClases runs last, so if it fails, the fund details are already shown
                // while SubClases stays null.
                await LoadSubClases();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Resolves IFondosManager from the MvvmCross container on each call and asks for the share
        /// classes of the recommended fund's ClaveValor. It flattens every class's Fondos into one
        /// list. A null response or a null FondosControlSubclases yields an empty list.
        /// </summary>
        private async Task LoadSubClases()
        {
            var fondosManager = MvvmCross.Mvx.IoCProvider.Resolve<IFondosManager>();
            var subClasesResponse = (await fondosManager.GetFondosSubclases(InputParameter.FondoRecomendado.ClaveValor))?.FondosControlSubclases;

            // This local list shadows the field and is assigned through the SubClases setter only
            // once, at the end, so the view gets one change notification.
            List<FondoSubClaseItemViewModel> subClases = new List<FondoSubClaseItemViewModel>();

            if (subClasesResponse != null && subClasesResponse.Any())
                foreach (var subclase in subClasesResponse)
                {
                    // The counter resets for each class, so the first fund of every class gets the
                    // "Superior" text and the rest get "Desde". For example, classes with 2 and 3
                    // funds give Superior, Desde, Superior, Desde, Desde.
                    int contador = 0;
                    // A class whose Fondos is null throws here, and the exception reaches the
                    // catch block in Initialize.
                    foreach (FondoControlSubclase fondo in subclase.Fondos)
                    {
                        FondoSubClaseItemViewModel item = new FondoSubClaseItemViewModel();

                        if (contador == 0)
                        {
                            item.NombreAbreviado = fondo.NombreAbreviado;
                            // The localized template gets ImporteMinimo as its first format
                            // argument. Apart from the template key, both branches copy the same
                            // fields.
                            item.Descripcion = string.Format(GetLocalizedText("Superior"), fondo.ImporteMinimo);
                            item.ImporteMinimo = fondo.ImporteMinimo;
                            item.ClaveValor = fondo.ClaveValor;
                        }
                        else
                        {
                            item.NombreAbreviado = fondo.NombreAbreviado;
                            item.Descripcion = string.Format(GetLocalizedText("Desde"), fondo.ImporteMinimo);
                            item.ImporteMinimo = fondo.ImporteMinimo;
                            item.ClaveValor = fondo.ClaveValor;
                        }

                        subClases.Add(item);
                        contador++;
                    }
                }
            // Assigned even when empty, and the empty case sends TraspasarFondoCommand straight to
            // the transfer details.
            SubClases = subClases;
        }

        public List<FondoSubClaseItemViewModel> SubClases
        {
            get => subClases;
            set => SetProperty(ref subClases, value);
        }



        /// <summary>
        /// Created on first access and then reused. Its can-execute check reads Seleccionado, which
        /// is refreshed from the Seleccionado setter.
        /// </summary>
        public IMvxAsyncCommand TraspasarFondoCommand
        {
            get
            {
                _traspasarFondoCommand = _traspasarFondoCommand ?? new MvxAsyncCommand(async () =>
                      await ExecuteTraspasarFondoCommand(),
                      () => CanExecuteTraspasarFondoCommand());
                return _traspasarFondoCommand;
            }
        }

        /// <summary>
        /// Chooses the next wizard step. When SubClases holds at least one class, the user goes on
        /// to pick a fund class. When it is null or empty, the user goes straight to the transfer
        /// details with the recommended fund as the destination. Navigation failures are reported
        /// with HandleTalvotixError, which is passed false here, while Initialize passes true.
        /// </summary>
        private async Task ExecuteTraspasarFondoCommand()
        {
            try
            {
                if (SubClases != null && SubClases.Any())
                {
                    TraspasarFondoExternoInversionSubClaseViewModelArgs input = new TraspasarFondoExternoInversionSubClaseViewModelArgs()
                    {
                        CuentaSeleccionada = InputParameter.CuentaSeleccionada,
                        FondoOrigenSeleccionado = InputParameter.FondoOrigenSeleccionado,
                        FondoRecomendado = InputParameter.FondoRecomendado,
                        Importe = InputParameter.Importe,
                        SubClases = SubClases,
                        CodigoCuentaParticipe=InputParameter.CodigoCuentaParticipe,
                        EntidadComercializadora = InputParameter.EntidadComercializadora,
                        NifComercializadora = InputParameter.NifComercializadora
                    };

                    await _navigationService.Navigate<TraspasarFondoExternoInversionSubClaseViewModel, TraspasarFondoExternoInversionSubClaseViewModelArgs>(input);
                }
                else
                {
                    TraspasarFondoExternoInversionViewModelArgs input = new TraspasarFondoExternoInversionViewModelArgs()
                    {
                        CuentaSeleccionada = InputParameter.CuentaSeleccionada,
                        FondoOrigen = InputParameter.FondoOrigenSeleccionado,
                        FondoDestino = InputParameter.FondoRecomendado,
                        Importe = InputParameter.Importe,
                        CodigoCuentaParticipe = InputParameter.CodigoCuentaParticipe,
                        EntidadComercializadora = InputParameter.EntidadComercializadora,
                        NifComercializadora = InputParameter.NifComercializadora
                    };

                    await _navigationService.Navigate<TraspasarFondoExternoInversionViewModel, TraspasarFondoExternoInversionViewModelArgs>(input);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
        }

        /// <summary>
        /// The transfer may run only while the user has marked the recommended fund.
        /// </summary>
        private bool CanExecuteTraspasarFondoCommand()
        {
            return Seleccionado;
        }

        public IMvxAsyncCommand SeleccionarFondoCommand
        {
            get
            {
                _seleccionarFondoCommand = _seleccionarFondoCommand ?? new MvxAsyncCommand(async () =>
                      await ExecuteSeleccionarFondoCommand(),
                      () => CanExecuteSeleccionarFondoCommand());
                return _seleccionarFondoCommand;
            }
        }

        /// <summary>
        /// Each run flips the value, so a second tap clears the selection and disables the transfer
        /// again.
        /// </summary>
        private async Task ExecuteSeleccionarFondoCommand()
        {
            try
            {
                Seleccionado = !Seleccionado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "");
            }
        }

        /// <summary>
        /// Always executable, so the selection can be toggled at any time.
        /// </summary>
        private bool CanExecuteSeleccionarFondoCommand()
        {
            return true;
        }

        public bool Seleccionado
        {
            get => seleccionado;
            set
            {
                SetProperty(ref seleccionado, value);
                ((IMvxCommand)TraspasarFondoCommand).RaiseCanExecuteChanged();
            }
        }

        public string Nombre
        {
            get => nombre;
            set => SetProperty(ref nombre, value);
        }

        public string EjercicioStr
        {
            get => _ejercicioStr;
            set => SetProperty(ref _ejercicioStr, value);
        }

        public string Actual
        {
            get => actual;
            set => SetProperty(ref actual, value);
        }

        public string RentabilidadTae1Anio
        {
            get => rentabilidadTae1Anio;
            set => SetProperty(ref rentabilidadTae1Anio, value);
        }
        public string RentabilidadTae2Anio
        {
            get => rentabilidadTae2Anio;
            set => SetProperty(ref rentabilidadTae2Anio, value);
        }

        public string RentabilidadTae3Anio
        {
            get => rentabilidadTae3Anio;
            set => SetProperty(ref rentabilidadTae3Anio, value);
        }

        public string RentabilidadTae4Anio
        {
            get => rentabilidadTae4Anio;
            set => SetProperty(ref rentabilidadTae4Anio, value);
        }

        public string RentabilidadTae5Anio
        {
            get => rentabilidadTae5Anio;
            set => SetProperty(ref rentabilidadTae5Anio, value);
        }
        public string RentabilidadTae1AnioStr
        {
            get => rentabilidadTae1AnioStr;
            set => SetProperty(ref rentabilidadTae1AnioStr, value);
        }

        public string RentabilidadTae2AnioStr
        {
            get => rentabilidadTae2AnioStr;
            set => SetProperty(ref rentabilidadTae2AnioStr, value);
        }

        public string RentabilidadTae3AnioStr
        {
            get => rentabilidadTae3AnioStr;
            set => SetProperty(ref rentabilidadTae3AnioStr, value);
        }

        public string RentabilidadTae4AnioStr
        {
            get => rentabilidadTae4AnioStr;
            set => SetProperty(ref rentabilidadTae4AnioStr, value);
        }

        public string RentabilidadTae5AnioStr
        {
            get => rentabilidadTae5AnioStr;
            set => SetProperty(ref rentabilidadTae5AnioStr, value);
        }

        /// <summary>
        /// Holds the fund's NivelRiesgoStr; NivelRiesgoTitle holds the label shown with it.
        /// </summary>
        public string NivelRiesgo
        {
            get => nivelRiesgo;
            set => SetProperty(ref nivelRiesgo, value);
        }
        public string NivelRiesgoTitle
        {
            get => nivelRiesgoTitle;
            set => SetProperty(ref nivelRiesgoTitle, value);
        }

        public string VolatilidadStr
        {
            get => volatilidadStr;
            set => SetProperty(ref volatilidadStr, value);
        }
        public string VolatilidadTitle
        {
            get => volatilidadTitle;
            set => SetProperty(ref volatilidadTitle, value);
        }
    }
}
