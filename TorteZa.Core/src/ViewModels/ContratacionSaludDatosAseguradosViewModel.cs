/*
 * Shows the insured persons of a health policy so the user can review them. Initialize turns each
 * insured person in the input data into a display item with a numbered title, the full name, the
 * identity document and the birth date, each paired with its localized label. Going back, through
 * VolverAContratacionCommand or through the base's back navigation, closes this screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.ViewModels;
using MvvmCross.Navigation;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.Models;
using System.Collections.ObjectModel;
using TorteZa.Core.Managers;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.JaltatixManagers.Seguros.Salud;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSaludDatosAseguradosViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosSaludItemViewModel DatosSeguroSalud { get; set; }
    }

    public class ContratacionSaludDatosAseguradosViewModel : BaseReturnableWizardViewModel<ContratacionSaludDatosAseguradosViewModelArgs>
    {
        /// <summary>
        /// False here, while the confirmation screen returns true.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        private ObservableCollection<AseguradoSaludItemViewModel> _asegurados;

        public ContratacionSaludDatosAseguradosViewModel()
        {
        }

        public override async Task Initialize()
        {

            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Shifts the numbering by one when the policy holder is also an insured person.
                // With TomadorIgualAsegurado true and two insured persons, the titles use 2 and 3;
                // otherwise they use 1 and 2.
                int personasQueSobranPorTomador = InputParameter?.DatosSeguroSalud?.Tomador?.TomadorIgualAsegurado == true ? 1 : 0;

                // When the list is null or empty, Asegurados is never assigned and stays null.
                if (InputParameter?.DatosSeguroSalud?.Asegurados is not null && InputParameter.DatosSeguroSalud.Asegurados.Any())
                {
                    ObservableCollection<AseguradoSaludItemViewModel> Asegurados = new ObservableCollection<AseguradoSaludItemViewModel>();
                    int sec = 1;
                    foreach (var item in InputParameter?.DatosSeguroSalud?.Asegurados)
                    {
                        AseguradoSaludItemViewModel DatosAsegurado = new AseguradoSaludItemViewModel
                        {
                            Titulo = string.Format(GetLocalizedText("Asegurado"), sec + personasQueSobranPorTomador),
                            Nombre = String.Format("{0} {1}", item.Nombre, item.Apellidos),
                            NombreTitulo = GetLocalizedText("Nombre"),
                            DocumentoIdentificacion = item.DocumentoIdentificacion,
                            DocumentoIdentificacionTitulo = GetLocalizedText("NIF"),
                            FechaNacimientoStr = item.FechaNacimientoStr,
                            FechaNacimientoTitulo = GetLocalizedText("FechaNacimiento")
                        };

                        Asegurados.Add(DatosAsegurado);
                        sec++;
                    }

                    // The collection is filled locally and assigned once, so the view receives a
                    // single property change for the whole list.
                    this.Asegurados = Asegurados;
                }

            }
            catch (Exception ex)
            {
                // Passes true as the second argument, unlike every other handler call in these two
                // screens.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }


        }


        public ObservableCollection<AseguradoSaludItemViewModel> Asegurados
        {
            get => _asegurados;
            set => SetProperty(ref _asegurados, value);
        }

        private IMvxAsyncCommand _VolverAContratacionCommand;
        public IMvxAsyncCommand VolverAContratacionCommand
        {
            get
            {
                return _VolverAContratacionCommand ?? (_VolverAContratacionCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteVolverAContratacionCommand();
                }, () => CanExecuteVolverAContratacionCommand()));
            }
        }

        private async Task ExecuteVolverAContratacionCommand()
        {
          
            try
            {
            
                // Closing this view model returns to the previous screen in the navigation stack.
                // Any error goes through the shared handler.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }

        }

        private bool CanExecuteVolverAContratacionCommand()
        {
            return true;
        }

        /// <summary>
        /// Base back navigation goes through the same close and error handling as the command.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverAContratacionCommand();
        }
    }
}
