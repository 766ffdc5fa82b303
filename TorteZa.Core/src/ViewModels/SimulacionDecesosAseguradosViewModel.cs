/*
 * Gathers the policyholder's details and a list of further insured people for an insurance
 * simulation, then hands them to the payment-method step. Initialize preloads the policyholder's
 * name, surnames, birth date and postcode from the user manager. The user then chooses whether the
 * policyholder is also insured, adds or removes insured entries, and picks birth dates in a
 * date-picker dialog. Each setter or command that changes these values re-raises CanExecuteChanged
 * on the add and continue commands, so their enabled state follows the form. Continue builds the
 * Tomador record, attaches the insured collection and navigates with both inside one shared
 * DatosSegurosDecesosItemViewModel.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Usuario;
using MvvmCross;
using MvvmCross.Commands;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionDecesosAseguradosViewModel : BaseReturnableWizardViewModel<SimulacionDecesosAseguradosViewModelArgs>
    {
        /// <summary>
        /// Filled in Initialize and kept so that Continue can copy the address, locality and
        /// province fields, which have no bindable properties here.
        /// </summary>
        private GetDatosUsuarioResponse infoUsuario;

        /// <summary>
        /// Null means no choice has been made yet. While it is null, the add and continue commands
        /// both stay disabled.
        /// </summary>
        private bool? _incluirteComoAsegurado;        
        private IMvxCommand<bool> _seleccionarIncluirteComoAseguradoCommand;

        private string _nombreTomador;
        private string _ApellidosTomador;
        private string _CodigoPostalTomador;
        private DateTime? _FechaNacimientoTomador;
        private string _FechaNacimientoTomadorStr;
        private IMvxAsyncCommand _SeleccionarFechaNacimientoCommand;

        private ObservableCollection<AseguradoDecesosItemViewModel> _asegurados;
        private IMvxAsyncCommand<AseguradoDecesosItemViewModel> _seleccionarFechaNacimientoAseguradoCommand;

        /// <summary>
        /// Drives the visibility of the add-insured control. Add and remove set it to false once
        /// the list holds 9 entries.
        /// </summary>
        private bool _insertarAseguradoVisible;

        private IMvxAsyncCommand _agregarAseguradoCommand;

        private IMvxAsyncCommand<AseguradoDecesosItemViewModel> _eliminarAseguradoCommand;

        private IMvxAsyncCommand _continuarCommand;

        /// <summary>
        /// One instance serves every Continue run; each run overwrites its Tomador and Asegurados
        /// before navigating.
        /// </summary>
        private DatosSegurosDecesosItemViewModel datosSegurosDecesos = new DatosSegurosDecesosItemViewModel();

        #region Constructors
        public SimulacionDecesosAseguradosViewModel() { }
        #endregion

        #region BaseViewModel
        protected override Boolean IsNonReturnableCheckpoint => false;
        public override Boolean UsarAspaParaCancelar => true;
        #endregion

        #region BaseReturnableWizardViewModel

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                InsertarAseguradoVisible = true;
                // The manager is resolved from the IoC container. If this call or any
                // DatosContacto access throws, the remaining fields keep their values, the error
                // goes to HandleTalvotixError, and finally still clears IsBusy.
                infoUsuario = await Mvx.IoCProvider.Resolve<IUsuarioManager>().GetDatosUsuario();
                NombreTomador = infoUsuario.DatosContacto.Nombre;
                ApellidosTomador = infoUsuario.DatosContacto.Apellidos;
                // Assigning through the property also fills FechaNacimientoTomadorStr and
                // re-evaluates Continue.
                FechaNacimientoTomador = infoUsuario.DatosContacto.FechaNacimiento; 
                CodigoPostalTomador = infoUsuario.DatosContacto.CodigoPostal;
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
        #endregion

        #region Propiedades y Commands
        public bool? IncluirteComoAsegurado
        {
            get { return _incluirteComoAsegurado; }
            set
            {
                SetProperty(ref _incluirteComoAsegurado, value);
                ((IMvxCommand)AgregarAseguradoCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }
        public IMvxCommand<Boolean> SeleccionarIncluirteComoAseguradoCommand => _seleccionarIncluirteComoAseguradoCommand ?? (_seleccionarIncluirteComoAseguradoCommand = new MvxCommand<Boolean>(
				opcion => ExecuteSeleccionarIncluirteComoAseguradoCommand(opcion)));

        /// <summary>
        /// Changing the choice drops every insured entry already added, because their numbered
        /// titles depend on this choice through the offset used in add and remove. The Asegurados
        /// setter then re-raises both commands.
        /// </summary>
        void ExecuteSeleccionarIncluirteComoAseguradoCommand(Boolean opcion)
        {
            IncluirteComoAsegurado = opcion;
            Asegurados = null;
            InsertarAseguradoVisible = true;
        }

        public string NombreTomador
        {
            get { return _nombreTomador; }
            set
            {
                SetProperty(ref _nombreTomador, value);
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }
        public string ApellidosTomador
        {
            get { return _ApellidosTomador; }
            set
            {
                SetProperty(ref _ApellidosTomador, value);
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }
        public string CodigoPostalTomador
        {
            get { return _CodigoPostalTomador; }
            set
            {
                SetProperty(ref _CodigoPostalTomador, value);
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }
        public DateTime? FechaNacimientoTomador
        {
            get => _FechaNacimientoTomador;
            set
            {
                SetProperty(ref _FechaNacimientoTomador, value);
                // Keeps the display text in step with the date; a null date gives a null string.
                // For example, 5 March 1980 becomes "05/03/1980".
                FechaNacimientoTomadorStr = value?.ToString("dd/MM/yyyy");
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }
        public string FechaNacimientoTomadorStr
        {
            get => _FechaNacimientoTomadorStr;
            set
            {
                SetProperty(ref _FechaNacimientoTomadorStr, value);
            }
        }
        public IMvxAsyncCommand SeleccionarFechaNacimientoCommand => _SeleccionarFechaNacimientoCommand ?? (_SeleccionarFechaNacimientoCommand = new MvxAsyncCommand(
            async () => await ExecuteSeleccionarFechaNacimientoCommand()));
        async Task ExecuteSeleccionarFechaNacimientoCommand()
        {
            try
            {
                // The picker cannot go past today and opens 40 years back. A cancel yields null,
                // which the check below treats as "keep the current value".
                var selectedDate = await _dialogService.DatePickerAsync(new()
                {
                    MaximumDate = DateTime.Now,
                    SelectedDate = DateTime.Now.AddYears(-40),
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });

                if (selectedDate != null)
                {
                    FechaNacimientoTomador = selectedDate;
                }
            }
            catch (Exception)
            {
                // Any failure from the dialog clears the birth date, and through the setter this
                // disables Continue.
                FechaNacimientoTomador = null;
            }
        }

        public ObservableCollection<AseguradoDecesosItemViewModel> Asegurados
        {
            get { return _asegurados; }
            set 
            { 
                SetProperty(ref _asegurados, value);
                ((IMvxCommand)AgregarAseguradoCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand<AseguradoDecesosItemViewModel> SeleccionarFechaNacimientoAseguradoCommand => _seleccionarFechaNacimientoAseguradoCommand ?? (_seleccionarFechaNacimientoAseguradoCommand = new MvxAsyncCommand<AseguradoDecesosItemViewModel>(
            async (asegurado) => await ExecuteSeleccionarFechaNacimientoAsegurado(asegurado),
            (asegurado) => CanExecuteSeleccionarFechaNacimientoAseguradoCommand(asegurado)));
        /// <summary>
        /// Writes both the date and its preformatted text straight onto the chosen item. The item
        /// is not one of this view model's properties, so the commands are re-raised by hand
        /// afterwards.
        /// </summary>
        async Task ExecuteSeleccionarFechaNacimientoAsegurado(AseguradoDecesosItemViewModel asegurado)
        {
            try
            {
                var selectedDate = await _dialogService.DatePickerAsync(new()
                {
                    MaximumDate = DateTime.Now,
                    SelectedDate = DateTime.Now.AddYears(-40),
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                });

                if (selectedDate != null)
                {
                    // The Value dereference below is reached only after the null check above.
                    asegurado.FechaNacimiento = selectedDate;
                    asegurado.FechaNacimientoStr = selectedDate.Value.ToString("dd/MM/yyyy");
                }

                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)AgregarAseguradoCommand).RaiseCanExecuteChanged();
            }
            catch (Exception)
            {
                asegurado.FechaNacimiento = null;
                asegurado.FechaNacimientoStr = null;
            }
        }
        /// <summary>
        /// A null item cannot be edited, so the command stays disabled for a null parameter.
        /// </summary>
        Boolean CanExecuteSeleccionarFechaNacimientoAseguradoCommand(AseguradoDecesosItemViewModel asegurado)
        {
			return asegurado != null;
        }

        public bool InsertarAseguradoVisible
        {
            get { return _insertarAseguradoVisible; }
            set
            {
                SetProperty(ref _insertarAseguradoVisible, value);
            }
        }
        public IMvxAsyncCommand AgregarAseguradoCommand => _agregarAseguradoCommand ?? (_agregarAseguradoCommand = new MvxAsyncCommand(
            async () => await ExecuteAgregarAseguradoCommand(),
            () => CanExecuteAgregarAseguradoCommand()));
        /// <summary>
        /// The collection is created lazily on the first add; it reverts to null when remove
        /// empties it.
        /// </summary>
        async Task ExecuteAgregarAseguradoCommand()
        {
            try
            {
                if (Asegurados == null)
                {
                    Asegurados = [];
                }

                // When the policyholder is also insured, they count as insured number 1, so added
                // entries start at 2; otherwise they start at 1. For example, with the choice true
                // and one entry already present, the new title gets 1 + 2 = 3.
                Int32 offset = (IncluirteComoAsegurado == null || IncluirteComoAsegurado == false) ? 1 : 2;

                AseguradoDecesosItemViewModel nuevoAsegurado = new()
                {
                    Titulo = string.Format(GetLocalizedText("Asegurado"), Asegurados.Count() + offset),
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
                    EliminarAseguradoCommand = EliminarAseguradoCommand,
                };

                Asegurados.Add(nuevoAsegurado);
                // Adding the 9th entry hides the add control; for example, 8 entries plus one
                // gives 9, so the control is no longer shown.
                InsertarAseguradoVisible = Asegurados.Count() < 9;

                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)AgregarAseguradoCommand).RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// With a null or empty list, adding only needs the include choice to be made. With entries
        /// present, the last one must have a birth date, so entries are completed one at a time.
        /// Without a choice, the result is false.
        /// </summary>
        Boolean CanExecuteAgregarAseguradoCommand()
        {
			if (Asegurados == null || !Asegurados.Any())
			{
				return IncluirteComoAsegurado != null;
			}

			if (IncluirteComoAsegurado != null)
			{
				return Asegurados.Last().FechaNacimiento != null;
			}

			return false;
		}

        public IMvxAsyncCommand<AseguradoDecesosItemViewModel> EliminarAseguradoCommand => _eliminarAseguradoCommand ?? (_eliminarAseguradoCommand = new MvxAsyncCommand<AseguradoDecesosItemViewModel>(
            async (asegurado) => await ExecuteEliminarAseguradoCommand(asegurado),
            (asegurado) => CanExecuteEliminarAseguradoCommand(asegurado)));
        async Task ExecuteEliminarAseguradoCommand(AseguradoDecesosItemViewModel asegurado)
        {
            try
            {
                // Removal renumbers the remaining entries by position so their titles stay
                // consecutive. For example, with offset 1 and titles 1, 2, 3, removing the second
                // leaves titles 1 and 2.
                Asegurados.Remove(asegurado);

                Int32 offset = (IncluirteComoAsegurado == null || IncluirteComoAsegurado == false) ? 1 : 2;

                foreach (AseguradoDecesosItemViewModel asegurado_ in Asegurados)
                {
                    asegurado_.Titulo = string.Format(GetLocalizedText("Asegurado"), Asegurados.IndexOf(asegurado_) + offset);
                }

                InsertarAseguradoVisible = Asegurados.Count() < 9;

                // An emptied list goes back to null, so the can-execute checks return to their "no
                // entries" branch.
                if (Asegurados.Any() == false)
                {
                    Asegurados = null;
                }

                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)AgregarAseguradoCommand).RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        Boolean CanExecuteEliminarAseguradoCommand(AseguradoDecesosItemViewModel asegurado)
        {
			return asegurado != null;
        }

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(
            async () => await ExecuteContinuarCommand(),
            () => CanExecuteContinuarCommand()));
        async Task ExecuteContinuarCommand()
        {
			try
			{
                // The surnames are split on spaces. The first token becomes Apellido1 and the rest
                // are rejoined as Apellido2: "X Y Z" gives "X" and "Y Z", and a single surname
                // gives an empty Apellido2.
                String[] Apellidos = ApellidosTomador.Split(' ');
                datosSegurosDecesos.Tomador = new()
                {
                    TomadorIgualAsegurado = (bool)IncluirteComoAsegurado,
                    Nombre = NombreTomador,
                    Apellido1 = Apellidos[0],
                    Apellido2 = String.Join(" ", Apellidos.Skip(1).ToArray()),
                    Telefono = App.Usuario.Telefono,
                    CodigoPostal = CodigoPostalTomador,
					FechaNacimiento = (DateTime)FechaNacimientoTomador,
					Direccion = infoUsuario.DatosContacto.Direccion,
					Domicilio = infoUsuario.DatosContacto.Direccion,
					Localidad= infoUsuario.DatosContacto.Localidad,
					Poblacion= infoUsuario.DatosContacto.Provincia,
					Provincia = infoUsuario.DatosContacto.Provincia,
				};

                // This is the same collection instance, not a copy, so any later edits on this
                // screen show through datosSegurosDecesos.
                datosSegurosDecesos.Asegurados = Asegurados;

				SimulacionDecesosFormaPagoViewModelArgs inputArgs = new()
				{
					Flat = InputParameter?.Flat,
					DatosSegurosDecesos = datosSegurosDecesos,
				};

				await _navigationService.Navigate<SimulacionDecesosFormaPagoViewModel, SimulacionDecesosFormaPagoViewModelArgs>(inputArgs);
			}
			catch (Exception ex)
			{
                await HandleTalvotixError(ex, false); 
			}
        }
        Boolean CanExecuteContinuarCommand()
        {
            // With no entries, continuing requires the policyholder to be insured, so that someone
            // is covered. With entries, the last one must have a birth date. For example, a choice
            // of false with an empty list gives false.
            var condition1 = Asegurados == null || !Asegurados.Any() ? IncluirteComoAsegurado != null && (bool)IncluirteComoAsegurado : Asegurados.Last().FechaNacimiento != null;

            // In addition, the include choice must be made and every policyholder field must be
            // non-empty, including the birth date.
            return (IncluirteComoAsegurado != null &&
                    !string.IsNullOrEmpty(NombreTomador) &&
                    !string.IsNullOrEmpty(ApellidosTomador) &&
                    !string.IsNullOrEmpty(CodigoPostalTomador) &&
                    FechaNacimientoTomador != null &&
                    condition1);
        }

        #endregion
    }
}
