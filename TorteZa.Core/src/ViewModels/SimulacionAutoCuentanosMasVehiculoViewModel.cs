/*
 * Vehicle-details step of the car insurance simulation. It collects the plate, registration date,
 * trailer answer, vehicle use and color, and writes them into the DatosVehiculo of the shared
 * DatosSeguroAutoItemViewModel before moving to SimulacionAutoDatosSobreTiViewModel.
 * PrecargarDatos fills the screen from that same object on Initialize, so returning to this step
 * shows the earlier answers. Every input setter calls ContinuarCommand.RaiseCanExecuteChanged,
 * which keeps the continue button in step with CanExecuteContinuarCommand. On continue, a
 * non-empty plate also triggers a vehicle lookup through ISegurosAutoManager; its first result
 * becomes DatosAutomovil, and its registration date can replace the one entered.
 */
using MvvmCross;
using MvvmCross.Commands;
using System.Text.RegularExpressions;
using MvvmCross.Logging;
using Microsoft.Extensions.Logging;
using MvvmCross.ViewModels;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionAutoCuentanosMasVehiculoViewModelArgs : BaseViewModelArgs
    {
        public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
    }

    public class SimulacionAutoCuentanosMasVehiculoViewModel : BaseReturnableWizardViewModel<SimulacionAutoCuentanosMasVehiculoViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;

        public SimulacionAutoCuentanosMasVehiculoViewModel() : base()
        {
        }
        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                PrecargarDatos();

            }
            catch (Exception ix)
            {
                await HandleTalvotixError(ix, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }


      /// <summary>
      /// Restores earlier answers from DatosVehiculo. DateTime.MinValue counts as no date, and a
      /// null chain falls back to it too, so in that case the date fields stay empty. The trailer
      /// answer sits inside the same check, so it is restored only when a date was stored. A known
      /// vehicle use sets one flag to true and leaves the other null. Any other use value leaves
      /// both null, which keeps Continue disabled until the user picks one.
      /// </summary>
      void PrecargarDatos()
      {
         MatriculaStr = InputParameter?.DatosSeguroAuto?.Simulacion?.DatosVehiculo?.Matricula;

         if (((InputParameter?.DatosSeguroAuto?.Simulacion?.DatosVehiculo?.FechaMatriculacion ?? DateTime.MinValue) != DateTime.MinValue))
         {
            FechaMatriculacionStr = InputParameter?.DatosSeguroAuto?.Simulacion?.DatosVehiculo?.FechaMatriculacion.ToString("dd/MM/yyyy");
            FechaMatriculacion = InputParameter?.DatosSeguroAuto?.Simulacion?.DatosVehiculo?.FechaMatriculacion;
            TieneRemolqueSeleccionado = InputParameter?.DatosSeguroAuto?.Simulacion?.DatosVehiculo?.TieneRemolque;
         }

         var usoVehiculo = InputParameter?.DatosSeguroAuto?.Simulacion?.DatosVehiculo?.UsoDelVehiculo;
         if (usoVehiculo.HasValue)
         {
            if (usoVehiculo == UsoDelVehiculo.UsoParticular)
            {
               UsoParticularSeleccionado = true;
            }
            else if (usoVehiculo == UsoDelVehiculo.UsoParticularMatriculadoEmpresa)
            {
               UsoEmpresaSeleccionado = true;
            }
         }

         ColorStr = InputParameter?.DatosSeguroAuto?.Simulacion?.DatosVehiculo?.Color;
      }

      string _matriculaStr = "";

      /// <summary>
      /// Raising CanExecuteChanged here matters because CanExecuteContinuarCommand accepts a valid
      /// plate in place of a registration date.
      /// </summary>
      public string MatriculaStr
      {
         get => _matriculaStr;
         set
         {
            SetProperty(ref _matriculaStr, value);
            ContinuarCommand.RaiseCanExecuteChanged();
         }
      }

      /// <summary>
      /// Accepts two shapes, each anchored within its own side of the alternation. The first is one
      /// or two letters, four digits and up to two letters ("M1234AB", "AB1234"). The second is
      /// four digits and three letters ("1234BCD"). Letters match in either case. Separators fail,
      /// as in "1234-BCD", and "1234BC" fits neither shape. Null or empty input returns false
      /// without building the regex.
      /// </summary>
      private bool MatriculaValida(string matricula)
      {
         bool esValida = false;
         if (!string.IsNullOrEmpty(matricula))
         {
            string antiguaMatricula = @"^([A-Za-z]{1,2})(\d{4})([A-Za-z]{0,2})$";
            string nuevaMatricula = @"^(\d{4})([A-Za-z]{3})$";

            Regex regex = new Regex($"{antiguaMatricula}|{nuevaMatricula}");

            esValida = regex.IsMatch(matricula);
         }
         return esValida;
      }


      /// <summary>
      /// Holds the picked date that the picker starts from and that ExecuteContinuarCommand stores.
      /// FechaMatriculacionStr holds the displayed text, and PrecargarDatos and the picker always
      /// set the two together.
      /// </summary>
      DateTime? _fechaMatriculacion;
        public DateTime? FechaMatriculacion
        {
            get => _fechaMatriculacion;
            set
            {
                SetProperty(ref _fechaMatriculacion, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        string _fechaMatriculacionStr;
        public string FechaMatriculacionStr
        {
            get => _fechaMatriculacionStr;
            set
            {
                SetProperty(ref _fechaMatriculacionStr, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _seleccionarFechaCommand;
        public IMvxAsyncCommand SeleccionarFechaCommand
        {
            get
            {
                return _seleccionarFechaCommand ?? (_seleccionarFechaCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSeleccionarFechaCommand();
                    }, () =>
                    {
                        return CanExecuteSeleccionarFechaCommand();
                    }));
            }
        }
        async Task ExecuteSeleccionarFechaCommand()
        {
            try
            {

                // The picker opens on the date already chosen, or on today when there is none. It
                // cannot go past the current moment, so a future registration date cannot be
                // picked.
                var config = new DatePickerDialogConfig
                {
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true,
                    SelectedDate = FechaMatriculacion ?? DateTime.Now,
                    MaximumDate = DateTime.Now
                };
                DateTime? fecha = await _dialogService.DatePickerAsync(config: config);

                // A null result, as from cancelling, leaves both date fields as they were. The '/'
                // in the format is the current culture's date separator, so some cultures show a
                // different separator.
                if (fecha != null)
                {
                    FechaMatriculacion = fecha;
                    FechaMatriculacionStr = fecha.Value.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ix)
            {
                await HandleTalvotixError(ix, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        bool CanExecuteSeleccionarFechaCommand()
        {
            return true;
        }

        bool? _tieneRemolqueSeleccionado;
        public bool? TieneRemolqueSeleccionado
        {
            get => _tieneRemolqueSeleccionado;
            set
            {
                SetProperty(ref _tieneRemolqueSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxCommand<bool> _seleccionarTieneRemolqueCommand;
        public IMvxCommand<bool> SeleccionarTieneRemolqueCommand
        {
            get
            {
                // The trailer answer arrives as the bool parameter, with no can-execute check.
                // Storing it moves TieneRemolqueSeleccionado off null, which is what
                // CanExecuteContinuarCommand waits for.
                return _seleccionarTieneRemolqueCommand ?? (_seleccionarTieneRemolqueCommand = new MvxCommand<bool>(
                    (opcion) =>
                    {
                        ExecuteSeleccionarTieneRemolqueCommand(opcion);
                    }));
            }
        }

        void ExecuteSeleccionarTieneRemolqueCommand(bool opcion)
        {
            TieneRemolqueSeleccionado = opcion;
        }

        bool? _usoParticularSeleccionado;
        public bool? UsoParticularSeleccionado
        {
            get => _usoParticularSeleccionado;
            set
            {
                SetProperty(ref _usoParticularSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxCommand<bool> _seleccionarUsoParticularCommand;
        public IMvxCommand<bool> SeleccionarUsoParticularCommand
        {
            get
            {
                return _seleccionarUsoParticularCommand ?? (_seleccionarUsoParticularCommand = new MvxCommand<bool>(
                    (opcion) =>
                    {
                        ExecuteSeleccionarUsoParticularCommand(opcion);
                    }));
            }
        }

        /// <summary>
        /// The two use flags are kept opposite: choosing particular with true sets empresa to
        /// false, and the empresa command does the mirror. After any pick, both flags are non-null.
        /// </summary>
        void ExecuteSeleccionarUsoParticularCommand(bool opcion)
        {
            UsoParticularSeleccionado = opcion;
            UsoEmpresaSeleccionado = !opcion;
        }

        bool? _usoEmpresaSeleccionado;
        public bool? UsoEmpresaSeleccionado
        {
            get => _usoEmpresaSeleccionado;
            set
            {
                SetProperty(ref _usoEmpresaSeleccionado, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxCommand<bool> _seleccionarUsoEmpresaCommand;
        public IMvxCommand<bool> SeleccionarUsoEmpresaCommand
        {
            get
            {
                return _seleccionarUsoEmpresaCommand ?? (_seleccionarUsoEmpresaCommand = new MvxCommand<bool>(
                    (opcion) =>
                    {
                        ExecuteSeleccionarUsoEmpresaCommand(opcion);
                    }));
            }
        }

        void ExecuteSeleccionarUsoEmpresaCommand(bool opcion)
        {
            UsoEmpresaSeleccionado = opcion;
            UsoParticularSeleccionado = !opcion;
        }

        string _colorStr;
        public string ColorStr
        {
            get => _colorStr;
            set
            {
                SetProperty(ref _colorStr, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteContinuarCommand();
                    }, () =>
                    {
                        return CanExecuteContinuarCommand();
                    }));
            }
        }
        async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;
                // Writes the screen's values into the shared DatosVehiculo in place, so the next
                // step, and any later return to this one, sees them. A plate that fails
                // MatriculaValida is stored as an empty string.
                InputParameter.DatosSeguroAuto.Simulacion.DatosVehiculo.Matricula = MatriculaValida(MatriculaStr) ? MatriculaStr : "";
                // With no date chosen, DateTime.MinValue is stored, which the earlier steps treat
                // as unset.
                InputParameter.DatosSeguroAuto.Simulacion.DatosVehiculo.FechaMatriculacion = FechaMatriculacion ?? DateTime.MinValue;
                // A missing trailer answer would become false, though CanExecuteContinuarCommand
                // already requires one.
                InputParameter.DatosSeguroAuto.Simulacion.DatosVehiculo.TieneRemolque = TieneRemolqueSeleccionado.GetValueOrDefault();
                // Anything other than an explicit particular choice, null included, is stored as
                // UsoParticularMatriculadoEmpresa.
                InputParameter.DatosSeguroAuto.Simulacion.DatosVehiculo.UsoDelVehiculo = UsoParticularSeleccionado == true ? Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion.UsoDelVehiculo.UsoParticular : Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion.UsoDelVehiculo.UsoParticularMatriculadoEmpresa;
                InputParameter.DatosSeguroAuto.Simulacion.DatosVehiculo.Color = ColorStr;

                // The lookup runs whenever the plate text is non-empty, even when it failed
                // MatriculaValida above. An exception from resolving the manager or from the
                // lookup is caught below, and navigation is skipped.
                if (!string.IsNullOrEmpty(MatriculaStr))
                {
                    var manager = Mvx.IoCProvider.Resolve<ISegurosAutoManager>();

                    var datosDGT = await manager.GetDatosDgtAutomovil(MatriculaStr);

                    if (datosDGT != null)
                    {
                        var datosVehiculo = datosDGT.DatosVehiculo;
                        if (datosVehiculo?.Any() == true)
                        {
                            // Only the first vehicle returned is used. CodigoVehiculo becomes text
                            // by interpolation, and the launch date is formatted as dd/MM/yyyy.
                            // When the lookup returns no vehicles, DatosAutomovil keeps its
                            // previous value.
                            var firstByCarAndModel = datosVehiculo?.FirstOrDefault();
                            if (firstByCarAndModel != null)
                            {
                                InputParameter.DatosSeguroAuto.DatosAutomovil = new VersionVehiculo()
                                {
                                    CodVehiculo = $"{firstByCarAndModel.CodigoVehiculo}",
                                    Marca = firstByCarAndModel.Marca,
                                    Modelo = firstByCarAndModel.Modelo,
                                    Version = firstByCarAndModel.Version,
                                    Combustible = firstByCarAndModel.TipoCombustible,
                                    Puertas = firstByCarAndModel.Puertas,
                                    Potencia = firstByCarAndModel.Potencia,
                                    FechaLanzamiento = firstByCarAndModel.FechaLanzamiento.ToString("dd/MM/yyyy")
                                };
                            }
                        }

                        //Comprobamos si no ha cambiado la fecha de matricula que le puso el usuario
                        if (datosDGT.FechaMatriculacion != FechaMatriculacion)
                        {
                            // Example: the user picked 01/02/2020 and the lookup gives 15/03/2019,
                            // so 15/03/2019 is stored while the screen still shows 01/02/2020.
                            // With no date picked, FechaMatriculacion is null, so the comparison
                            // is always unequal and the looked-up date replaces the MinValue
                            // written above.
                            InputParameter.DatosSeguroAuto.Simulacion.DatosVehiculo.FechaMatriculacion = datosDGT.FechaMatriculacion;
                        }
                    }

                }


                // The same instance moves on, carrying the vehicle data and any DatosAutomovil
                // that was found.
                var args = new SimulacionAutoDatosSobreTiViewModelArgs()
                {
                    DatosSeguroAuto = InputParameter?.DatosSeguroAuto
                };

                await _navigationService.Navigate<SimulacionAutoDatosSobreTiViewModel, SimulacionAutoDatosSobreTiViewModelArgs>(args);

            }
            catch (Exception ix)
            {
                await HandleTalvotixError(ix, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        bool CanExecuteContinuarCommand()
        {
            // Continue needs a vehicle use, a trailer answer, a color, and either date text or a
            // valid plate. Example: plate "1234BCD", no date, trailer false, particular use and
            // color "rojo" enables Continue. With plate "1234BC" and no date, it stays disabled.
            return (UsoParticularSeleccionado != null || UsoEmpresaSeleccionado != null) &&
                    TieneRemolqueSeleccionado != null &&
                    (!string.IsNullOrEmpty(FechaMatriculacionStr) || MatriculaValida(MatriculaStr)) &&
                    !string.IsNullOrEmpty(ColorStr);
        }
    }
}
