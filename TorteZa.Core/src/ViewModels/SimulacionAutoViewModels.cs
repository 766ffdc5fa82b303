/*
 * Bindable item models for the car insurance simulation screens. DatosSeguroAutoItemViewModel is
 * the state object the simulation steps hand on through their argument classes. The vehicle step
 * writes its Simulacion.DatosVehiculo and DatosAutomovil, and the confirmation step reads the
 * payment method from it. AseguradoAutoItemViewModel, SimulacionAutoListItemViewModel and
 * SimulacionAutoPresupuestoItemViewModel describe an insured person, a saved simulation row and a
 * budget card. The person and budget models raise change notifications through SetProperty, while
 * the list row and the state object use plain properties.
 */
using TorteZa.Core.Models;
using Duende.IdentityModel;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.IoC;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using Microsoft.Extensions.Logging;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using TorteZa.Core.Messages;
using System.ComponentModel.Design;

namespace TorteZa.Core.ViewModels
{
    #region Datos Sección Simulación

    /// <summary>
    /// Every value is kept as a string, dates included, so the code that fills these properties
    /// decides the date format. SetProperty raises a change notification only when the new value
    /// differs from the stored one.
    /// </summary>
    public class AseguradoAutoItemViewModel : ParcialBaseViewModel
    {

        bool _esConductorPrincipal;
        public bool EsConductorPrincipal { get => _esConductorPrincipal; set => SetProperty(ref _esConductorPrincipal, value); }

        string _nombre = string.Empty;
        public string Nombre { get => _nombre; set => SetProperty(ref _nombre, value); }
        string _apellidos = string.Empty;
        public string Apellidos { get => _apellidos; set => SetProperty(ref _apellidos, value); }
        string _sexo = string.Empty;
        public string Sexo { get => _sexo; set => SetProperty(ref _sexo, value); }
        string _fechaNacimiento = string.Empty;
        public string FechaNacimiento
        {
            get => _fechaNacimiento;
            set => SetProperty(ref _fechaNacimiento, value);
        }
        string _fechaCarnet = string.Empty;
        public string FechaCarnet
        {
            get => _fechaCarnet;
            set => SetProperty(ref _fechaCarnet, value);
        }
        /// <summary>
        /// These four backing fields start null, unlike the earlier text fields, which start as
        /// empty strings.
        /// </summary>
        string? _tipoCarnet;
        public string TipoCarnet
        {
            get => _tipoCarnet;
            set => SetProperty(ref _tipoCarnet, value);
        }
        string? _paisOrigen;
        public string PaisOrigen
        {
            get => _paisOrigen;
            set => SetProperty(ref _paisOrigen, value);
        }
        string? _provincia;
        public string Provincia
        {
            get => _provincia;
            set => SetProperty(ref _provincia, value);
        }
        string? _DocumentoIdentificacion;
        public string DocumentoIdentificacion
        {
            get => _DocumentoIdentificacion;
            set => SetProperty(ref _DocumentoIdentificacion, value);
        }
    }

    /// <summary>
    /// Passed by reference from step to step, so a change made on one screen is seen by the next
    /// without copying. None of its members notify bindings when they change. Simulacion,
    /// DatosAutomovil and Modalidad can be assigned only from inside this assembly, as the vehicle
    /// step does with DatosAutomovil. Presupuestos and PresupuestoSeleccionado are public fields.
    /// </summary>
    public class DatosSeguroAutoItemViewModel : ParcialBaseViewModel
    {
        public Guid IdOperacionSimulacionGuardada { get;  set; }
        public Guid IdOperacionFirma { get; set; }
        public List<Modalidad> Presupuestos;
        public SimulacionAutoPresupuestoItemViewModel PresupuestoSeleccionado;
        public DatosPoliza Simulacion { get; internal set; }
        public VersionVehiculo DatosAutomovil { get; internal set; }
        public Modalidad Modalidad { get; internal set; }
        public string? NumeroCuenta { get; set; }
        public string? NombreCuenta { get; set; }
        public bool? EsPropietario { get; set; }
        public bool? EsConductorPrincipal { get; set; }
        public bool? TieneSegundoConductor { get; set; }
        public bool? EsSeguroCyvelin { get; set; }
        public bool? NoTieneSeguro { get; set; }
        public bool? EnOtraCompania { get; set; }
    }

    /// <summary>
    /// Plain row data. FechaSimulacion and FechaSimulacionStr are set separately, and nothing here
    /// derives one from the other.
    /// </summary>
    public class SimulacionAutoListItemViewModel : ParcialBaseViewModel
    {
        public Guid IdOperacion { get; set; }
        public DateTime FechaSimulacion { get; set; }
        public string FechaSimulacionStr { get; set; }
        public string Matricula { get; set; }
        public string Nombre { get; set; }
        public string Marca { get; set; }
        public string Modelo { get; set; }
    }

    /// <summary>
    /// One budget option card. Its labels, amounts and commands are all assigned from outside, and
    /// each assignment notifies the bound view, so a card can be filled after it is shown.
    /// </summary>
    public class SimulacionAutoPresupuestoItemViewModel : ParcialBaseViewModel
    {
        int _idPresupuesto;
        public int IdPresupuesto { get => _idPresupuesto; set => SetProperty(ref _idPresupuesto, value); }

        string _titulo = string.Empty;
        public string Titulo { get => _titulo; set => SetProperty(ref _titulo, value); }

        int _codigo;
        public int Codigo
        {
            get => _codigo;
            set
            {
                SetProperty(ref _codigo, value);
            }
        }

        string _totalTitulo;
        public string TotalTitulo
        {
            get => _totalTitulo;
            set => SetProperty(ref _totalTitulo, value);
        }

        string _FormaPago;
        public string FormaPago
        {
            get => _FormaPago;
            set => SetProperty(ref _FormaPago, value);
        }

        AmountViewModel _TotalPoliza;
        public AmountViewModel TotalPoliza
        {
            get => _TotalPoliza;
            set => SetProperty(ref _TotalPoliza, value);
        }

        /// <summary>
        /// SetProperty compares the sequence reference, so assigning a new sequence notifies the
        /// view, but adding items to the list already held does not.
        /// </summary>
        IEnumerable<string> _Coberturas;
        public IEnumerable<string> Coberturas
        {
            get => _Coberturas;
            set => SetProperty(ref _Coberturas, value);
        }

        AmountViewModel _PrimerRecibo;
        public AmountViewModel PrimerRecibo
        {
            get => _PrimerRecibo;
            set => SetProperty(ref _PrimerRecibo, value);
        }

        string _PrimerReciboTitulo;
        public string PrimerReciboTitulo
        {
            get => _PrimerReciboTitulo;
            set => SetProperty(ref _PrimerReciboTitulo, value);
        }
        string _FechaEfecto;
        public string FechaEfecto
        {
            get => _FechaEfecto;
            set => SetProperty(ref _FechaEfecto, value);
        }

        string _FechaEfectoTitulo;
        public string FechaEfectoTitulo
        {
            get => _FechaEfectoTitulo;
            set => SetProperty(ref _FechaEfectoTitulo, value);
        }

        string _VerCoberturasTitulo;
        public string VerCoberturasTitulo
        {
            get => _VerCoberturasTitulo;
            set => SetProperty(ref _VerCoberturasTitulo, value);
        }

        /// <summary>
        /// The three commands take the card itself as their parameter, so one handler on the owning
        /// screen can tell which card was used. Each stays null until it is assigned.
        /// </summary>
        IMvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel> _VerCoberturasCommand;
        public IMvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel> VerCoberturasCommand
        {
            get => _VerCoberturasCommand;
            set => SetProperty(ref _VerCoberturasCommand, value);
        }

        string _ContratarTitulo;
        public string ContratarTitulo
        {
            get => _ContratarTitulo;
            set => SetProperty(ref _ContratarTitulo, value);
        }

        IMvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel> _ContratarCommand;
        public IMvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel> ContratarCommand
        {
            get => _ContratarCommand;
            set => SetProperty(ref _ContratarCommand, value);
        }

        IMvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel> _seleccionarPresupuestoCommand;
        public IMvxAsyncCommand<SimulacionAutoPresupuestoItemViewModel> SeleccionarPresupuestoCommand
        {
            get => _seleccionarPresupuestoCommand;
            set => SetProperty(ref _seleccionarPresupuestoCommand, value);
        }

        bool _seleccionado;
        /// <summary>
        /// Plain flag; nothing in this class clears Seleccionado on the other cards when one card
        /// is selected.
        /// </summary>
        public bool Seleccionado { get => _seleccionado; set => SetProperty(ref _seleccionado, value); }

       
    }
    #endregion Datos Sección Simulación
}
