/*
 * Drives the wizard step where the user confirms their own data as policy taker and builds the
 * list of additional insured people for a dental insurance simulation. Initialize loads the user's
 * profile and prefills the taker fields. The user then chooses whether to include themselves as
 * insured, adds entries one at a time, picks each birth date in a date dialog and may delete
 * entries. Each entry receives this view model's Continuar, Eliminar and date-picking commands, so
 * edits in any entry re-evaluate this screen's buttons. ContinuarCommand packs the taker and the
 * list into DatosSegurosDentalItemViewModel and navigates to the payment-method step.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionDentalAseguradosViewModelArgs : BaseViewModelArgs
    {
    }
    public class SimulacionDentalAseguradosViewModel : BaseReturnableWizardViewModel<SimulacionDentalAseguradosViewModelArgs>
    {
        #region Campos
        /// <summary>
        /// The profile loaded in Initialize. ContinuarCommand later reads address, locality and
        /// province from here, not from the editable properties.
        /// </summary>
        GetDatosUsuarioResponse infoUsuario;
        /// <summary>
        /// A single instance: each run of ContinuarCommand overwrites Tomador and Asegurados on
        /// this same object.
        /// </summary>
        DatosSegurosDentalItemViewModel datosSegurosDental = new DatosSegurosDentalItemViewModel();

        #region Tomador coincide con asegurado
        /// <summary>
        /// Null until the user chooses. The add and continue checks both require a non-null value.
        /// True shifts entry numbering by one, because the taker then counts as insured number 1.
        /// </summary>
        bool? _incluirteComoAsegurado;
        public bool? IncluirteComoAsegurado
        {
            get => _incluirteComoAsegurado;
            set
            {
                SetProperty(ref _incluirteComoAsegurado, value);
                AgregarAseguradoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxCommand<bool> _seleccionarIncluirteComoAseguradoCommand;
        /// <summary>
        /// Seleccionar el incluirte como asegurado [SeleccionarIncluirteComoAseguradoCommand]
        /// </summary>
        public IMvxCommand<bool> SeleccionarIncluirteComoAseguradoCommand => _seleccionarIncluirteComoAseguradoCommand ?? (_seleccionarIncluirteComoAseguradoCommand = new MvxCommand<bool>((opcion) => { ExecuteSeleccionarIncluirteComoAseguradoCommand(opcion); }));
        private void ExecuteSeleccionarIncluirteComoAseguradoCommand(bool opcion)
        {
            // Changing the choice discards the whole list, because entry titles were numbered with
            // the old offset. The add control is shown again for the new, empty list.
            IncluirteComoAsegurado = opcion;
            Asegurados = null;
            InsertarAseguradoVisible = true;
        }



        #endregion

        #region [Tomador]

        #region Nombre
        string _nombreTomador;
        public string NombreTomador { get => _nombreTomador; set { SetProperty(ref _nombreTomador, value); ContinuarCommand.RaiseCanExecuteChanged(); } }
        #endregion

        #region Apellidos
        string _ApellidosTomador;
        public string ApellidosTomador { get => _ApellidosTomador; set { SetProperty(ref _ApellidosTomador, value); ContinuarCommand.RaiseCanExecuteChanged(); } }
        #endregion

        #region Código Postal
        string _CodigoPostalTomador;
        public string CodigoPostalTomador { get => _CodigoPostalTomador; set { SetProperty(ref _CodigoPostalTomador, value); ContinuarCommand.RaiseCanExecuteChanged(); } }
        #endregion
        #region Fecha Nacimiento
        DateTime? _FechaNacimientoTomador;
        public DateTime? FechaNacimientoTomador
        {
            get
            {
                return _FechaNacimientoTomador;
            }
            set
            {
                SetProperty(ref _FechaNacimientoTomador, value);
                // Keeps the display text in step as day/month/four-digit year, and clears it when
                // the date is null.
                FechaNacimientoTomadorStr = value?.ToString("dd/MM/yyyy");


                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        String _FechaNacimientoTomadorStr;
        public String FechaNacimientoTomadorStr
        {
            get => _FechaNacimientoTomadorStr;
            set => SetProperty(ref _FechaNacimientoTomadorStr, value);
        }

        IMvxAsyncCommand _SeleccionarFechaNacimientoCommand;
        /// <summary>
        /// Seleccionar la fecha de nacimiento del tomador [SeleccionarFechaNacimientoCommand]
        /// </summary>
        public IMvxAsyncCommand SeleccionarFechaNacimientoCommand => _SeleccionarFechaNacimientoCommand ?? (_SeleccionarFechaNacimientoCommand = new MvxAsyncCommand(async () => { await ExecuteSeleccionarFechaNacimientoCommand(); }));
        private async Task ExecuteSeleccionarFechaNacimientoCommand()
        {
            try
            {
                // The dialog opens 40 years before today and blocks future dates. A null result
                // leaves the current date untouched. An exception clears the date, which makes the
                // continue check fail.
                DateTime? fechaNacimiento = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    MaximumDate = DateTime.Now,
                    SelectedDate = DateTime.Now.AddYears(-40),
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });


                if (fechaNacimiento != null)
                    FechaNacimientoTomador = fechaNacimiento;
            }
            catch
            {
                FechaNacimientoTomador = null;
            }
        }
        #endregion

        #endregion

        #region Asegurados

        #region Lista de asegurados
        System.Collections.ObjectModel.ObservableCollection<AseguradoDentalItemViewModel> _asegurados;
        public System.Collections.ObjectModel.ObservableCollection<AseguradoDentalItemViewModel> Asegurados
        {
            get => _asegurados;
            set
            {
                SetProperty(ref _asegurados, value);
                AgregarAseguradoCommand.RaiseCanExecuteChanged();
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        IMvxAsyncCommand<AseguradoDentalItemViewModel> _seleccionarFechaNacimientoAseguradoCommand;
        /// <summary>
        /// Seleccionar fecha de nacimiento de un asegurado [SeleccionarFechaNacimientoAseguradoCommand]
        /// </summary>
        public IMvxAsyncCommand<AseguradoDentalItemViewModel> SeleccionarFechaNacimientoAseguradoCommand => _seleccionarFechaNacimientoAseguradoCommand ?? (_seleccionarFechaNacimientoAseguradoCommand = new MvxAsyncCommand<AseguradoDentalItemViewModel>(async (AseguradoDentalItemViewModel asegurado) => { await ExecuteSeleccionarFechaNacimientoAsegurado(asegurado); }, (asegurado) => CanExecuteSeleccionarFechaNacimientoAseguradoCommand(asegurado)));
        private async Task ExecuteSeleccionarFechaNacimientoAsegurado(AseguradoDentalItemViewModel asegurado)
        {
            try
            {
                DateTime? fechaNacimiento = await _dialogService.DatePickerAsync(new DatePickerDialogConfig()
                {
                    MaximumDate = DateTime.Now,
                    SelectedDate = DateTime.Now.AddYears(-40),
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });


                if (fechaNacimiento != null)
                {
                    // The entry's FechaNacimiento setter does not format text, so both properties
                    // are written here.
                    asegurado.FechaNacimiento = fechaNacimiento;
                    asegurado.FechaNacimientoStr = fechaNacimiento.Value.ToString("dd/MM/yyyy");
                }
                // Raised even when nothing was picked, since both checks depend on the last
                // entry's birth date.
                ContinuarCommand.RaiseCanExecuteChanged();
                AgregarAseguradoCommand.RaiseCanExecuteChanged();
            }
            catch
            {
                // On failure the entry loses its date, so the add and continue checks fail while
                // it is the last entry.
                asegurado.FechaNacimiento = null;
                asegurado.FechaNacimientoStr = null;
            }
        }
        private bool CanExecuteSeleccionarFechaNacimientoAseguradoCommand(AseguradoDentalItemViewModel asegurado)
        {
            return asegurado != null;
        }
        #endregion







        #region Aesgurados

        #region AgregarAsegurado
        /// <summary>
        /// Bound visibility of the add control, driven by the count limit.
        /// AgregarAseguradoCommand's CanExecute only checks that the previous entry is complete.
        /// </summary>
        bool _insertarAseguradoVisible;
        public bool InsertarAseguradoVisible
        {
            get => _insertarAseguradoVisible;
            set => SetProperty(ref _insertarAseguradoVisible, value);
        }
        IMvxAsyncCommand _agregarAseguradoCommand;
        /// <summary>
        /// Agregar un asegurado [AgregarAseguradoCommand]
        /// </summary>
        public IMvxAsyncCommand AgregarAseguradoCommand => _agregarAseguradoCommand ?? (_agregarAseguradoCommand = new MvxAsyncCommand(async () => { await ExecuteAgregarAseguradoCommand(); }, () => CanExecuteAgregarAseguradoCommand()));
        private async Task ExecuteAgregarAseguradoCommand()
        {
            try
            {
                if (Asegurados == null)
                    Asegurados = new System.Collections.ObjectModel.ObservableCollection<AseguradoDentalItemViewModel>();

                // Numbering offset: with the taker included, they are insured number 1, so the
                // first added entry is number 2. Example: taker included and three entries present
                // gives a title formatted with 3 + 2 = 5. With the taker not included it gives 3 +
                // 1 = 4.
                var countIncrement = IncluirteComoAsegurado == true ? 2 : 1;

                // Labels are localized per entry. The shared commands are handed in so the entry's
                // buttons act on this screen's list and buttons.
                AseguradoDentalItemViewModel asegurado = new AseguradoDentalItemViewModel()
                {
                    Titulo = string.Format(GetLocalizedText("Asegurado"), Asegurados.Count() + countIncrement),
                    NombreTitulo = GetLocalizedText("Nombre"),
                    NombreHint = GetLocalizedText("NombreHint"),
                    ApellidosTitulo = GetLocalizedText("Apellidos"),
                    ApellidosHint = GetLocalizedText("ApellidosHint"),
                    DocumentoIdentificacionTitulo = GetLocalizedText("DocumentoIdentificacion"),
                    DocumentoIdentificacionHint = GetLocalizedText("DocumentoIdentificacionHint"),
                    FechaNacimientoTitulo = GetLocalizedText("FechaNacimiento"),
                    FechaNacimientoHint = GetLocalizedText("FechaNacimientoHint"),
                    ContinuarCommand = ContinuarCommand,
                    SeleccionarFechaNacimientoAseguradoCommand = SeleccionarFechaNacimientoAseguradoCommand,
                    EliminarAseguradoCommand = EliminarAseguradoCommand
                };


                Asegurados.Add(asegurado);

                // Hides the add control once nine entries exist: after the ninth Add, Count is 9
                // and 9 < 9 is false.
                InsertarAseguradoVisible = Asegurados.Count() < 9;

                ContinuarCommand.RaiseCanExecuteChanged();
                AgregarAseguradoCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }
        private bool CanExecuteAgregarAseguradoCommand()
        {
            // With no entries, adding only needs the include choice. After that, the last entry
            // must have a birth date, so entries are completed one by one. Earlier entries are not
            // checked again.
            if (Asegurados == null || !Asegurados.Any())
                return IncluirteComoAsegurado != null;

            return IncluirteComoAsegurado != null ? Asegurados.Last().FechaNacimiento != null : false;
        }
        #endregion

        #region Eliminar Asegurado
        IMvxAsyncCommand<AseguradoDentalItemViewModel> _eliminarAseguradoCommand;
        /// <summary>
        /// Eliminar asegurado de la lista de aseguradios [EliminarAseguradoCommand]
        /// </summary>
        public IMvxAsyncCommand<AseguradoDentalItemViewModel> EliminarAseguradoCommand => _eliminarAseguradoCommand ?? (_eliminarAseguradoCommand = new MvxAsyncCommand<AseguradoDentalItemViewModel>(async (AseguradoDentalItemViewModel asegurado) => { await ExecuteEliminarAseguradoCommand(asegurado); }, (asegurado) => CanExecuteEliminarAseguradoCommand(asegurado)));
        private async Task ExecuteEliminarAseguradoCommand(AseguradoDentalItemViewModel asegurado)
        {
            try
            {
                Asegurados.Remove(asegurado);

                // Titles are renumbered from each remaining position with the same offset.
                // Example: taker not included and entries 1, 2, 3; removing the first leaves
                // indexes 0 and 1, retitled 1 and 2.
                var countIncrement = IncluirteComoAsegurado == true ? 2 : 1;
                //Recalculamos los títulos de la lista
                foreach (var asgr in Asegurados)
                    asgr.Titulo = string.Format(GetLocalizedText("Asegurado"), Asegurados.IndexOf(asgr) + countIncrement);

                // Dropping from nine entries to eight shows the add control again.
                InsertarAseguradoVisible = Asegurados.Count() < 9;

                // An empty list returns to the null state it had before the first add. The setter
                // then refreshes both commands.
                if (!Asegurados.Any())
                    Asegurados = null;

                ContinuarCommand.RaiseCanExecuteChanged();
                AgregarAseguradoCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }

        }
        private bool CanExecuteEliminarAseguradoCommand(AseguradoDentalItemViewModel asegurado)
        {
            return asegurado != null;
        }

        #endregion

        #region Continuar
        IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => { await ExecuteContinuarCommand(); }, () => CanExecuteContinuarCommand()));
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                //Sacamos el nombre y los apellidos del tomador
                var apellidosSplit = ApellidosTomador.Split(' ');
                var apellidos2 = apellidosSplit.Skip(1).ToArray();

                //Montamos los datos del tomador para guardarlos
                datosSegurosDental.Tomador = new TomadorSeguroDental()
                {
                    TomadorIgualAsegurado = IncluirteComoAsegurado.Value,
                    Nombre = NombreTomador,
                    Apellido1 = apellidosSplit[0],
                    Apellido2 = String.Join(" ", apellidos2),
                    Telefono = App.Usuario.Telefono,
                    CodigoPostal = CodigoPostalTomador,
                    FechaNacimiento = FechaNacimientoTomador.Value,
                    Direccion = infoUsuario.DatosContacto.Direccion,
                    Domicilio = infoUsuario.DatosContacto.Direccion,
                    Localidad = infoUsuario.DatosContacto.Localidad,
                    Poblacion = infoUsuario.DatosContacto.Localidad,
                    Provincia = infoUsuario.DatosContacto.Provincia
                };

                // The same collection object is stored, not a copy. It is null when only the taker
                // is insured.
                datosSegurosDental.Asegurados = Asegurados;

                // Flat is forwarded unchanged from this step's arguments, and is null if there
                // were none.
                var argumentos = new SimulacionDentalFormaPagoViewModelArgs
                {
                    Flat = InputParameter?.Flat,
                    DatosSegurosDental = datosSegurosDental
                };

                await _navigationService.Navigate<SimulacionDentalFormaPagoViewModel, SimulacionDentalFormaPagoViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }
        private bool CanExecuteContinuarCommand()
        {
            // With entries, the last one must have a birth date. With none, continuing needs the
            // taker to be included, so at least one insured exists. Example: taker not included
            // and an empty list gives false.
            var ultimoAseguradoValido = Asegurados != null && Asegurados.Any() ? Asegurados.Last().FechaNacimiento != null : IncluirteComoAsegurado == true;

            // The include choice must be made and all four taker fields filled.
            return IncluirteComoAsegurado != null && !string.IsNullOrEmpty(NombreTomador) && !string.IsNullOrEmpty(ApellidosTomador) && !string.IsNullOrEmpty(CodigoPostalTomador) && FechaNacimientoTomador != null && ultimoAseguradoValido;
        }
        #endregion

        #endregion

        #endregion

        #region Constructor
        public override async Task Initialize()
        {
            //Inicialización del ViewModel
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                //Generales
                InsertarAseguradoVisible = true;

                // The manager is resolved from the IoC container at call time. The result is kept
                // for ContinuarCommand's address fields.
                infoUsuario = await Mvx.IoCProvider.Resolve<IUsuarioManager>().GetDatosUsuario();

                // Prefilled values go through the setters, which also format the birth date text
                // and refresh ContinuarCommand.
                NombreTomador = infoUsuario.DatosContacto.Nombre;
                ApellidosTomador = infoUsuario.DatosContacto.Apellidos;
                FechaNacimientoTomador = infoUsuario.DatosContacto.FechaNacimiento;
                CodigoPostalTomador = infoUsuario.DatosContacto.CodigoPostal;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            { IsBusy = false; }
        }
        #endregion

        #region Métodos 
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        #endregion
    }
}
