/*
 * Holds the data a health-insurance simulation wizard collects, and the screen where the
 * policyholder and the people to insure are entered. On Initialize,
 * SimulacionSaludAseguradosViewModel loads the user's contact data and prefills the policyholder
 * fields. The user then chooses whether to insure themselves and adds further insured rows one at
 * a time. On continue, the screen packs everything into a DatosSegurosSaludItemViewModel and
 * navigates to the payment-method step with it. Every input setter and list change re-raises
 * CanExecuteChanged on the add and continue commands, so the buttons follow the current state.
 * Each row gets the parent's commands, so acting on a row runs code in the parent against its
 * shared list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Plain, non-notifying holder for the data gathered across wizard steps. This screen fills
    /// only Tomador and Asegurados and passes the same instance on to the payment-method step.
    /// </summary>
    public class DatosSegurosSaludItemViewModel
    {
        public List<ModalidadSalud> Presupuestos;
        public SimulacionSaludPresupuestoItemViewModel PresupuestoSeleccionado;
        public TomadorSeguroSalud Tomador { get; set; }
        public ObservableCollection<AseguradoSaludItemViewModel> Asegurados { get; set; }
        /// <summary>
        /// Nullable so that "no payment method chosen yet" differs from any real enum value.
        /// </summary>
        public FormaPagoSeguroSalud? FormaPagoSeleccionada { get; set; }
        public DateTime? FechaEfecto { get; set; }
        public string TipoVia { get; set; }
        public string NombreVia { get; set; }
        public string NumeroPiso { get; set; }
        public string CodigoPostal { get; set; }
        public string Provincia { get; set; }
        public string Poblacion { get; set; }
        public string NumeroCuenta { get; set; }
        public string NombreCuenta { get; set; }
        public Guid IdOperacionSimulacionGuardada { get; set; }
        public Guid IdOperacionFirma { get; set; }
    }

    /// <summary>
    /// Row data for a saved simulation. FechaSimulacionStr is not derived from FechaSimulacion in
    /// this class, so whoever fills the row must keep the two consistent.
    /// </summary>
    public class SimulacionSaludListItemViewModel
    {
        public Guid IdOperacion { get; set; }
        public DateTime FechaSimulacion { get; set; }
        public string FechaSimulacionStr { get; set; }
        public string NIF { get; set; }
        public string Nombre { get; set; }
    }
    
    /// <summary>
    /// Bindable budget card: every property goes through SetProperty, so views are notified of each
    /// change.
    /// </summary>
    public class SimulacionSaludPresupuestoItemViewModel : ParcialBaseViewModel
    {
        private string _titulo = string.Empty;
        /// <summary>
        /// Declared with new, so it hides the base member rather than overriding it. Code or
        /// bindings that reach the card through a base-typed reference read the base Titulo, not
        /// this one.
        /// </summary>
        public new string Titulo
        {
            get { return _titulo; }
            set { SetProperty(ref _titulo, value); }
        }
        private TipoProductoSalud _tipoProducto;
        public TipoProductoSalud TipoProducto { get => _tipoProducto; set => SetProperty(ref _tipoProducto, value); }
        private string _totalTitulo;
        public string TotalTitulo
        {
            get { return _totalTitulo; }
            set { SetProperty(ref _totalTitulo, value); }
        }
        private string _FormaPago;
        public string FormaPago
        {
            get { return _FormaPago; }
            set { SetProperty(ref _FormaPago, value); }
        }
        private AmountViewModel _TotalPoliza;
        public AmountViewModel TotalPoliza
        {
            get { return _TotalPoliza; }
            set { SetProperty(ref _TotalPoliza, value); }
        }
        private IEnumerable<string> _Coberturas;
        public IEnumerable<string> Coberturas
        {
            get { return _Coberturas; }
            set { SetProperty(ref _Coberturas, value); }
        }
        private AmountViewModel _PrimerRecibo;
        public AmountViewModel PrimerRecibo
        {
            get { return _PrimerRecibo; }
            set { SetProperty(ref _PrimerRecibo, value); }
        }
        private string _PrimerReciboTitulo;
        public string PrimerReciboTitulo
        {
            get { return _PrimerReciboTitulo; }
            set { SetProperty(ref _PrimerReciboTitulo, value); }
        }
        private string _FechaEfecto;
        public string FechaEfecto
        {
            get { return _FechaEfecto; }
            set { SetProperty(ref _FechaEfecto, value); }
        }
        private string _FechaEfectoTitulo;
        public string FechaEfectoTitulo
        {
            get { return _FechaEfectoTitulo; }
            set { SetProperty(ref _FechaEfectoTitulo, value); }
        }
        private string _VerCoberturasTitulo;
        public string VerCoberturasTitulo
        {
            get { return _VerCoberturasTitulo; }
            set { SetProperty(ref _VerCoberturasTitulo, value); }
        }
        /// <summary>
        /// Settable so the owning screen can inject the action; the command parameter is the card
        /// itself.
        /// </summary>
        private IMvxAsyncCommand<SimulacionSaludPresupuestoItemViewModel> _VerCoberturasCommand;
        public IMvxAsyncCommand<SimulacionSaludPresupuestoItemViewModel> VerCoberturasCommand
        {
            get { return _VerCoberturasCommand; }
            set { SetProperty(ref _VerCoberturasCommand, value); }
        }


        private string _ContratarTitulo;
        public string ContratarTitulo
        {
            get { return _ContratarTitulo; }
            set { SetProperty(ref _ContratarTitulo, value); }
        }
        private IMvxAsyncCommand<SimulacionSaludPresupuestoItemViewModel> _ContratarCommand;
        public IMvxAsyncCommand<SimulacionSaludPresupuestoItemViewModel> ContratarCommand
        {
            get { return _ContratarCommand; }
            set { SetProperty(ref _ContratarCommand, value); }
        }
    }

    /// <summary>
    /// Adds no members; only the inherited ones are used, such as Flat, which is forwarded to the
    /// next step.
    /// </summary>
    public class SimulacionSaludAseguradosViewModelArgs : BaseViewModelArgs
    {
    }

    public class SimulacionSaludAseguradosViewModel : BaseReturnableWizardViewModel<SimulacionSaludAseguradosViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;
        /// <summary>
        /// Set in Initialize and read again in ExecuteContinuarCommand for address fields; stays
        /// null if the user lookup fails.
        /// </summary>
        private GetDatosUsuarioResponse infoUsuario;

        /// <summary>
        /// A single instance for the screen's lifetime. Each Continuar overwrites its Tomador and
        /// Asegurados and passes the same reference forward, so repeated continues hand the next
        /// step the same, mutated object.
        /// </summary>
        private DatosSegurosSaludItemViewModel datosSegurosSalud = new DatosSegurosSaludItemViewModel();

        public SimulacionSaludAseguradosViewModel()
        {
        }

        /// <summary>
        /// The base initialization runs first, then the busy flag is set while the user data is
        /// fetched. Any exception goes to HandleTalvotixError, and the finally block clears the
        /// busy flag on both paths.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                // The add-insured row is shown from the start, before any choice is made.
                InsertarAseguradoVisible = true;

                infoUsuario = await Mvx.IoCProvider.Resolve<IUsuarioManager>().GetDatosUsuario();

                // Assigned through the properties so each setter re-evaluates ContinuarCommand. If
                // the lookup returns incomplete data, the exception is handled below and the
                // fields set so far are kept.
                NombreTomador = infoUsuario.DatosContacto.Nombre;
                ApellidosTomador = infoUsuario.DatosContacto.Apellidos;
                FechaNacimientoTomador = infoUsuario.DatosContacto.FechaNacimiento;
                CodigoPostalTomador = infoUsuario.DatosContacto.CodigoPostal;
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Tri-state: null means the user has not answered yet. Both the add and continue
        /// CanExecute checks require HasValue, so nothing proceeds until a choice is made.
        /// </summary>
        private bool? _incluirteComoAsegurado;
        public bool? IncluirteComoAsegurado
        {
            get { return _incluirteComoAsegurado; }
            set
            {
                // The value is stored before the commands are re-queried, so their CanExecute
                // checks see the new choice.
                SetProperty(ref _incluirteComoAsegurado, value);
                ((IMvxCommand)AgregarAseguradoCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand<bool> _seleccionarIncluirteComoAseguradoCommand;
        public IMvxCommand<bool> SeleccionarIncluirteComoAseguradoCommand
        {
            get
            {
                return _seleccionarIncluirteComoAseguradoCommand ?? (_seleccionarIncluirteComoAseguradoCommand = new MvxCommand<bool>((opcion) => ExecuteSeleccionarIncluirteComoAseguradoCommand(opcion)));
            }
        }

        /// <summary>
        /// Changing the choice discards every extra insured row, because their numbered titles
        /// depend on the offset this choice sets.
        /// </summary>
        private void ExecuteSeleccionarIncluirteComoAseguradoCommand(bool opcion)
        {
            IncluirteComoAsegurado = opcion;
            Asegurados = null;
            InsertarAseguradoVisible = true;
        }

        private string _nombreTomador;
        public string NombreTomador
        {
            get { return _nombreTomador; }
            set
            {
                SetProperty(ref _nombreTomador, value);
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }

        private string _ApellidosTomador;
        public string ApellidosTomador
        {
            get { return _ApellidosTomador; }
            set
            {
                SetProperty(ref _ApellidosTomador, value);
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }

        private string _CodigoPostalTomador;
        public string CodigoPostalTomador
        {
            get { return _CodigoPostalTomador; }
            set
            {
                SetProperty(ref _CodigoPostalTomador, value);
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }

        private DateTime? _FechaNacimientoTomador;
        public DateTime? FechaNacimientoTomador
        {
            get { return _FechaNacimientoTomador; }
            set
            {
                SetProperty(ref _FechaNacimientoTomador, value);
                // Keeps the display string in step with the date. For example, 5 March 1984 gives
                // "05/03/1984", with "/" replaced by the current culture's date separator.
                FechaNacimientoTomadorStr = value.HasValue ? value.Value.ToString("dd/MM/yyyy") : null;
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }

        private string _FechaNacimientoTomadorStr;
        public string FechaNacimientoTomadorStr
        {
            get { return _FechaNacimientoTomadorStr; }
            set { SetProperty(ref _FechaNacimientoTomadorStr, value); }
        }

        private IMvxAsyncCommand _SeleccionarFechaNacimientoCommand;
        public IMvxAsyncCommand SeleccionarFechaNacimientoCommand
        {
            get
            {
                return _SeleccionarFechaNacimientoCommand ?? (_SeleccionarFechaNacimientoCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaNacimientoCommand()));
            }
        }

        /// <summary>
        /// Opens a cancellable picker limited to today and preselected 40 years back. A null result
        /// leaves the current date untouched.
        /// </summary>
        private async Task ExecuteSeleccionarFechaNacimientoCommand()
        {
            try
            {
                var dialogConfig = new DatePickerDialogConfig
                {
                    MaximumDate = DateTime.Now,
                    SelectedDate = DateTime.Now.AddYears(-40),
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                };

                var selectedDate = await _dialogService.DatePickerAsync(dialogConfig);
                if (selectedDate != null)
                {
                    FechaNacimientoTomador = selectedDate;
                }

            }
            catch (Exception)
            {
                // Any failure in the dialog clears the date, and the setter then disables
                // Continuar.
                FechaNacimientoTomador = null;
            }
        }

        private ObservableCollection<AseguradoSaludItemViewModel> _asegurados;
        public ObservableCollection<AseguradoSaludItemViewModel> Asegurados
        {
            get { return _asegurados; }
            // Only replacing the whole collection passes through here. Add and Remove on the
            // existing collection do not, which is why those paths raise CanExecuteChanged
            // themselves.
            set
            {
                SetProperty(ref _asegurados, value);
                ((IMvxCommand)AgregarAseguradoCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<AseguradoSaludItemViewModel> _seleccionarFechaNacimientoAseguradoCommand;
        public IMvxAsyncCommand<AseguradoSaludItemViewModel> SeleccionarFechaNacimientoAseguradoCommand
        {
            get
            {
                // The same instance is handed to every row, and the row passes itself as the
                // parameter.
                return _seleccionarFechaNacimientoAseguradoCommand ?? (_seleccionarFechaNacimientoAseguradoCommand = new MvxAsyncCommand<AseguradoSaludItemViewModel>(async (AseguradoSaludItemViewModel asegurado) => await ExecuteSeleccionarFechaNacimientoAsegurado(asegurado), (AseguradoSaludItemViewModel asegurado) => CanExecuteSeleccionarFechaNacimientoAseguradoCommand(asegurado)));
            }
        }

        /// <summary>
        /// Writes the picked date straight onto the given row, then re-queries both commands, since
        /// adding another row depends on the last row's date.
        /// </summary>
        private async Task ExecuteSeleccionarFechaNacimientoAsegurado(AseguradoSaludItemViewModel asegurado)
        {
            try
            {

                var dialogConfig = new DatePickerDialogConfig
                {
                    MaximumDate = DateTime.Now,
                    SelectedDate = DateTime.Now.AddYears(-40),
                    CancelText = GetLocalizedSharedText("Cancelar"),
                    OkText = GetLocalizedSharedText("Aceptar"),
                    IsCancellable = true
                };

                var selectedDate = await _dialogService.DatePickerAsync(dialogConfig);
                if (selectedDate != null)
                {
                    asegurado.FechaNacimiento = selectedDate;
                    // The date and its display string are set together here and cleared together
                    // in the catch below, so they never disagree after this method.
                    asegurado.FechaNacimientoStr = selectedDate.Value.ToString("dd/MM/yyyy");
                }

                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)AgregarAseguradoCommand).RaiseCanExecuteChanged();
            }
            catch
            {
                asegurado.FechaNacimiento = null;
                asegurado.FechaNacimientoStr = null;
            }
        }

        private bool CanExecuteSeleccionarFechaNacimientoAseguradoCommand(AseguradoSaludItemViewModel asegurado)
        {
            return asegurado != null;
        }

        /// <summary>
        /// Controls whether the add row is offered; it is hidden once the list reaches 9 extra
        /// insured.
        /// </summary>
        private bool _insertarAseguradoVisible;
        public bool InsertarAseguradoVisible
        {
            get { return _insertarAseguradoVisible; }
            set
            {
                SetProperty(ref _insertarAseguradoVisible, value);
            }
        }

        private IMvxAsyncCommand _agregarAseguradoCommand;
        public IMvxAsyncCommand AgregarAseguradoCommand
        {
            get
            {
                return _agregarAseguradoCommand ?? (_agregarAseguradoCommand = new MvxAsyncCommand(async () => await ExecuteAgregarAseguradoCommand(), () => CanExecuteAgregarAseguradoCommand()));
            }
        }

        private async Task ExecuteAgregarAseguradoCommand()
        {
            try
            {
                // The list starts out null and is created on the first add; it goes back to null
                // when the last row is removed.
                if (Asegurados == null) Asegurados = new ObservableCollection<AseguradoSaludItemViewModel>();

                // Start number for row titles. If the user is not insured, the first extra row is
                // 1. If the user is insured, the user takes 1, so with two rows already present
                // the new row is titled 2 + 2 = 4.
                var offset = !IncluirteComoAsegurado.HasValue || !IncluirteComoAsegurado.Value ? 1 : 2;


                // The row receives the parent's commands, so its buttons change the parent's list
                // and state.
                AseguradoSaludItemViewModel aseguradoSalud = new AseguradoSaludItemViewModel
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
                    EliminarAseguradoCommand = EliminarAseguradoCommand
                };

                Asegurados.Add(aseguradoSalud);
                // At most 9 extra rows can be added. When the user is also insured, that makes up
                // to 10 people in total.
                InsertarAseguradoVisible = Asegurados.Count() < 9;
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)AgregarAseguradoCommand).RaiseCanExecuteChanged();
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false);
            }
        }

        /// <summary>
        /// The first row needs only a made choice. Each later row needs the last row to have a
        /// birth date, so rows are completed one at a time, and only the last row is checked.
        /// </summary>
        private bool CanExecuteAgregarAseguradoCommand()
        {
            if (Asegurados == null || !Asegurados.Any())
            {
                return IncluirteComoAsegurado.HasValue;
            }
            else
            {
                return IncluirteComoAsegurado.HasValue && Asegurados.Last().FechaNacimiento.HasValue;
            }
        }

        private IMvxAsyncCommand<AseguradoSaludItemViewModel> _eliminarAseguradoCommand;
        public IMvxAsyncCommand<AseguradoSaludItemViewModel> EliminarAseguradoCommand
        {
            get
            {
                return _eliminarAseguradoCommand ?? (_eliminarAseguradoCommand = new MvxAsyncCommand<AseguradoSaludItemViewModel>(async (AseguradoSaludItemViewModel asegurado) => await ExecuteEliminarAseguradoCommand(asegurado), (AseguradoSaludItemViewModel asegurado) => CanExecuteEliminarAseguradoCommand(asegurado)));
            }
        }

        /// <summary>
        /// Removes the row, then renumbers the remaining ones by position. For example, with the
        /// user insured and rows titled 2, 3, 4, removing the first leaves rows titled 2 and 3.
        /// </summary>
        private async Task ExecuteEliminarAseguradoCommand(AseguradoSaludItemViewModel asegurado)
        {
            try
            {
                Asegurados.Remove(asegurado);

                var offset = !IncluirteComoAsegurado.HasValue || !IncluirteComoAsegurado.Value ? 1 : 2;

                foreach (var asg in Asegurados)
                {
                    asg.Titulo = string.Format(GetLocalizedText("Asegurado"), Asegurados.IndexOf(asg) + offset);
                }

                // A removal drops the count below 9, so the add row reappears.
                InsertarAseguradoVisible = Asegurados.Count() < 9;

                // An emptied list is turned back into null, matching the state in which nothing
                // was ever added. The setter then also re-queries both commands.
                if (!Asegurados.Any())
                {
                    Asegurados = null;
                }

                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)AgregarAseguradoCommand).RaiseCanExecuteChanged();
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false);
            }
        }

        /// <summary>
        /// Only a null parameter disables the command; there is no check that the row belongs to
        /// the list.
        /// </summary>
        private bool CanExecuteEliminarAseguradoCommand(AseguradoSaludItemViewModel asegurado)
        {
            return asegurado != null;
        }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
            }
        }

        /// <summary>
        /// Splits the surname text on spaces: the first word becomes Apellido1 and the rest,
        /// rejoined with spaces, becomes Apellido2. For example, "García López Ruiz" gives "García"
        /// and "López Ruiz", while a single word gives an empty Apellido2.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                string[] apellidos = ApellidosTomador.Split(' ');

                string apellido1 = apellidos[0];
                string[] apellido2 = apellidos.Skip(1).ToArray();

                // IncluirteComoAsegurado.Value and FechaNacimientoTomador.Value are read directly
                // because CanExecuteContinuarCommand requires both to have values. Telefono comes
                // from App.Usuario, while the address comes from infoUsuario: Direccion fills both
                // Direccion and Domicilio, and Localidad fills both Localidad and Poblacion.
                datosSegurosSalud.Tomador = new TomadorSeguroSalud
                {
                    TomadorIgualAsegurado = IncluirteComoAsegurado.Value,
                    Nombre = NombreTomador,
                    Apellido1 = apellido1,
                    Apellido2 = string.Join(" ", apellido2),
                    Telefono = App.Usuario.Telefono,
                    CodigoPostal = CodigoPostalTomador,
                    FechaNacimiento = FechaNacimientoTomador.Value,
                    Direccion = infoUsuario.DatosContacto.Direccion,
                    Domicilio = infoUsuario.DatosContacto.Direccion,
                    Localidad = infoUsuario.DatosContacto.Localidad,
                    Poblacion = infoUsuario.DatosContacto.Localidad,
                    Provincia = infoUsuario.DatosContacto.Provincia
                };

                // The list reference is shared, not copied. It is null when the user insures only
                // themselves with no extra rows.
                datosSegurosSalud.Asegurados = Asegurados;

                // Flat is passed through from this screen's own input arguments, and stays null if
                // none were given.
                SimulacionSaludFormaPagoViewModelArgs parametros = new SimulacionSaludFormaPagoViewModelArgs
                {
                    Flat = InputParameter?.Flat,
                    DatosSegurosSalud = datosSegurosSalud
                };

                await _navigationService.Navigate<SimulacionSaludFormaPagoViewModel, SimulacionSaludFormaPagoViewModelArgs>(parametros);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false);
            }
        }

        /// <summary>
        /// With no extra rows, the user must have chosen to be insured, or there would be nobody to
        /// insure. With rows, the last row must have a birth date. For example, a "no" choice with
        /// no rows keeps Continuar disabled, while a "no" choice with one dated row enables it, as
        /// long as every policyholder field is filled.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            bool aseguradosValidos = Asegurados == null || !Asegurados.Any() ?
                IncluirteComoAsegurado.HasValue && IncluirteComoAsegurado.GetValueOrDefault() :
                Asegurados.Last().FechaNacimiento.HasValue;

            return IncluirteComoAsegurado.HasValue &&
                !string.IsNullOrEmpty(NombreTomador) &&
                !string.IsNullOrEmpty(ApellidosTomador) &&
                !string.IsNullOrEmpty(CodigoPostalTomador) &&
                FechaNacimientoTomador.HasValue &&
                aseguradosValidos;
        }
    }

    /// <summary>
    /// Arguments for the confirmation step, carrying the data collected so far.
    /// </summary>
    public class SimulacionSaludConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosSaludItemViewModel DatosSeguroSalud { get; set; }
    }
}
