/*
 * Fills the read-only summary of a decesos contract from InputParameter.DatosSeguroDecesos during
 * Initialize. It formats the price, payment method, account, effect date, policyholder details and
 * one AseguradoDecesosItemViewModel per insured into bindable properties. An exception anywhere in
 * that filling goes to HandleTalvotixError with the extra flag, leaving later properties unset.
 * VolverAInicioCommand and back navigation both close the wizard through a
 * CloseWizardPresentationHint.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;

using TorteZa.Core.Managers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;

using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDecesosResumenViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDecesosItemViewModel DatosSeguroDecesos { get; set; }

        public ContratacionDecesosResumenViewModelArgs() : base() { }
    }

    public class ContratacionDecesosResumenViewModel : BaseReturnableWizardViewModel<ContratacionDecesosResumenViewModelArgs>
    {
        private string _nombreTomador;
        private string _esAseguradoTomador;
        private string _FechaNacimientoTomadorStr;
        private string _TelefonoTomador;
        private string _DocumentoIdentificacionTomador;
        private ObservableCollection<AseguradoDecesosItemViewModel> _asegurados;
        private string _CuentaCargo;
        private string _FormaPago;
        private string _FechaEfecto;
        private AmountViewModel _TotalPoliza;
        private IMvxAsyncCommand _volverAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar { get => true; }


        public ContratacionDecesosResumenViewModel() : base()
        {
        }

        #region LifeCycle methods

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                
                #region Calculo Precio
                TotalPoliza = new AmountViewModel(Convert.ToDouble(InputParameter?.DatosSeguroDecesos?.TotalPoliza), "€");
                #endregion

                #region Forma de Pago

                // Uses the selected value's default ToString. An unset nullable gives an empty
                // string, while a null chain before it leaves FormaPago null.
                FormaPago = InputParameter?.DatosSeguroDecesos?.FormaPagoSeleccionada.ToString();
                CuentaCargo = InputParameter?.DatosSeguroDecesos?.NumeroCuenta;
                #endregion

                #region Fecha Efecto
                 // If the chain reaches the date but it has no value, Value throws and the catch
                 // below handles it. The format gives, for example, 05/03/2024.
                 FechaEfecto = InputParameter?.DatosSeguroDecesos?.FechaEfecto.Value.ToString("dd/MM/yyyy");
                #endregion

                #region Datos del Tomador

                #region NIF
                // The document number is taken from the logged-in user in App.Usuario, not from
                // the Tomador data.
                DocumentoIdentificacionTomador = App.Usuario.NIF;
                #endregion NIF
                // Null name parts become empty slots. With no Apellido2 the result is "Nombre
                // Apellido1 " with a trailing space.
                NombreTomador = String.Format("{0} {1} {2}", InputParameter?.DatosSeguroDecesos?.Tomador?.Nombre, InputParameter?.DatosSeguroDecesos?.Tomador?.Apellido1, InputParameter?.DatosSeguroDecesos?.Tomador?.Apellido2);                
                TelefonoTomador = InputParameter?.DatosSeguroDecesos?.Tomador?.Telefono;
                FechaNacimientoTomadorStr = InputParameter?.DatosSeguroDecesos?.Tomador?.FechaNacimiento.ToString("dd/MM/yyyy");

                // When the policyholder is also insured, numbering of the insured titles shifts by
                // one. Two insured with TomadorIgualAsegurado true get titles formatted with 2 and
                // 3; otherwise they get 1 and 2.
                int skipCount = (InputParameter?.DatosSeguroDecesos?.Tomador?.TomadorIgualAsegurado == true ? 1 : 0);
                #endregion

                #region Datos del Asegurado(s)
                // Asegurados is assigned only when there is at least one insured; otherwise it
                // keeps its previous value.
                if (InputParameter?.DatosSeguroDecesos?.Asegurados != null && InputParameter.DatosSeguroDecesos.Asegurados.Any())
                {
                    var asegurados = new ObservableCollection<AseguradoDecesosItemViewModel>();
                    int count = 1;
                    foreach (var e in InputParameter?.DatosSeguroDecesos?.Asegurados)
                    {
                        var aseguradoItem = new AseguradoDecesosItemViewModel()
                        {
                            Nombre = String.Format("{0} {1}", e.Nombre, e.Apellidos),
                            NombreTitulo = string.Format(GetLocalizedText("Nombre"), count + skipCount),
                            DocumentoIdentificacion = e.DocumentoIdentificacion,
                            DocumentoIdentificacionTitulo = string.Format(GetLocalizedText("NIFNIE"), count + skipCount),                            
                            FechaNacimientoStr =  e.FechaNacimientoStr,
                            FechaNacimientoTitulo = string.Format(GetLocalizedText("FechaNacimiento"), count + skipCount),
                        };
                        asegurados.Add(aseguradoItem);
                        count++;
                    }
                    Asegurados = asegurados;
                }
                #endregion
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

        #endregion

        #region Properties
        public string NombreTomador
        {
            get { return _nombreTomador; }
            set { SetProperty(ref _nombreTomador, value); }
        }

        public string EsAseguradoTomador
        {
            get { return _esAseguradoTomador; }
            set { SetProperty(ref _esAseguradoTomador, value); }
        }

        public string FechaNacimientoTomadorStr
        {
            get { return _FechaNacimientoTomadorStr; }
            set { SetProperty(ref _FechaNacimientoTomadorStr, value); }
        }

        public string TelefonoTomador
        {
            get { return _TelefonoTomador; }
            set { SetProperty(ref _TelefonoTomador, value); }
        }

        public string DocumentoIdentificacionTomador
        {
            get { return _DocumentoIdentificacionTomador; }
            set { SetProperty(ref _DocumentoIdentificacionTomador, value); }
        }

        public ObservableCollection<AseguradoDecesosItemViewModel> Asegurados
        {
            get { return _asegurados; }
            set { SetProperty(ref _asegurados, value); }
        }

        public string CuentaCargo
        {
            get { return _CuentaCargo; }
            set { SetProperty(ref _CuentaCargo, value); }
        }

        public string FormaPago
        {
            get { return _FormaPago; }
            set { SetProperty(ref _FormaPago, value); }
        }

        public string FechaEfecto
        {
            get { return _FechaEfecto; }
            set { SetProperty(ref _FechaEfecto, value); }
        }

        public AmountViewModel TotalPoliza
        {
            get { return _TotalPoliza; }
            set { SetProperty(ref _TotalPoliza, value); }
        }


        #endregion

        #region Commands
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(async () => { await ExecuteVolverAInicioCommand(); }, CanExecuteVolverAInicioCommand);
                return _volverAInicioCommand;
            }
        }
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Unlike the not-realizable screen, this closes the wizard rather than presenting
                // the root view. Errors are routed to HandleTalvotixError.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        #endregion

        #region Back Event
        public override Task OnBackNavigation()
        {
            
            // Back navigation runs the same close logic as VolverAInicioCommand.
            return ExecuteVolverAInicioCommand();
        }

        #endregion
    }
}
