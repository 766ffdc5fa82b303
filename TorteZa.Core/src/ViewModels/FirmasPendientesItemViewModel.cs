/*
 * Holds display state for one pending-signature row as settable properties, each routed through
 * SetProperty so bindings refresh only on a real change. No value is computed here: titles, dates,
 * the amount, the account number, the signature state and the expiry colour each come in several
 * forms that the filler sets one by one and must keep in agreement. Every command slot is typed
 * with this class as its parameter, so a view can hand the row itself back to whichever handler
 * the owning screen assigned. Flags such as PermiteBorrar or MostrarMenuVisible are plain data and
 * are not wired to any command's CanExecute here.
 */
using System;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Microsoft.Maui.Storage;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using TorteZa.Core.Services;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Bindable row for one pending-signature operation; it holds only display state and command
    /// slots, and the owning screen fills both.
    /// </summary>
    public class FirmasPendientesItemViewModel : ParcialBaseViewModel
    {
		/// <summary>
		/// Plain display text; nothing in this class reads it, so any formatting happens before it
		/// is assigned.
		/// </summary>
		private string _usuarioCreador;
		public string UsuarioCreador
		{
			get { return _usuarioCreador; }
			set
			{
				SetProperty(ref _usuarioCreador, value);
			}
		}
		private string _titulo;
		public string Titulo
		{
			get { return _titulo; }
			set
			{
				SetProperty(ref _titulo, value);
			}
		}

		private string _subtitulo;
		public string Subtitulo
		{
			get { return _subtitulo; }
			set
			{
				SetProperty(ref _subtitulo, value);
			}
		}

		/// <summary>
		/// A separate field, not a join of Titulo and Subtitulo; setting either of those neither
		/// updates this value nor raises a notification for it.
		/// </summary>
		private string _tituloSubtitulo;
		public string TituloSubtitulo
		{
			get { return _tituloSubtitulo; }
			set
			{
				SetProperty(ref _tituloSubtitulo, value);
			}
		}

		/// <summary>
		/// Non-nullable, unlike FechaCaducidad, so an unset value reads as DateTime.MinValue rather
		/// than null.
		/// </summary>
		DateTime fechaCreacion;
		public DateTime FechaCreacion
		{
			get { return fechaCreacion; }
			set
			{
				SetProperty(ref fechaCreacion, value);
			}
		}

		/// <summary>
		/// Text shown for the date is stored apart from the DateTime, so changing FechaCreacion
		/// never updates it by itself.
		/// </summary>
		string fechaCreacionStr;
		public string FechaCreacionStr
		{
			get { return fechaCreacionStr; }
			set
			{
				SetProperty(ref fechaCreacionStr, value);
			}
		}
		/// <summary>
		/// Nullable because an operation may carry no expiry; FechaCaducidadStr and
		/// EsFechaCaducidadRoja are set separately and are not recalculated here.
		/// </summary>
		private DateTime? _fechaCaducidad;
		public DateTime? FechaCaducidad
		{
			get { return _fechaCaducidad; }
			set
			{
				SetProperty(ref _fechaCaducidad, value);
			}
		}

		private string _fechaCaducidadStr;
		public string FechaCaducidadStr
		{
			get { return _fechaCaducidadStr; }
			set
			{
				SetProperty(ref _fechaCaducidadStr, value);
			}
		}
		/// <summary>
		/// Plain flag; nothing here compares FechaCaducidad with the current time, so the filler
		/// decides when the expiry shows in red.
		/// </summary>
		private bool _esFechaCaducidadRoja;
		public bool EsFechaCaducidadRoja
		{
			get { return _esFechaCaducidadRoja; }
			set
			{
				SetProperty(ref _esFechaCaducidadRoja, value);
			}
		}

		/// <summary>
		/// Null until assigned; it is the only value here that plainly identifies the operation to
		/// a command handler that receives this row.
		/// </summary>
		private string idOperacion;
		public string IdOperacion
		{
			get { return idOperacion; }
			set
			{
				SetProperty(ref idOperacion, value);
			}
		}

		/// <summary>
		/// Kept alongside ImporteAmount; neither is derived from the other in this class, so
		/// whoever sets one must keep both consistent.
		/// </summary>
		private decimal? importe;
		public decimal? Importe
		{
			get { return importe; }
			set
			{
				SetProperty(ref importe, value);
			}
		}

		/// <summary>
		/// Replacing the whole object notifies bindings on ImporteAmount, but changes made inside
		/// the current object are not announced through this property.
		/// </summary>
		private AmountViewModel importeAmount;
		public AmountViewModel ImporteAmount
		{
			get { return importeAmount; }
			set
			{
				SetProperty(ref importeAmount, value);
			}
		}

		/// <summary>
		/// Only a flag for the view; it neither clears nor masks NumCuenta, which keeps its value
		/// whatever this flag holds.
		/// </summary>
		private bool _numCuentaVisible;
		public bool NumCuentaVisible
		{
			get { return _numCuentaVisible; }
			set
			{
				SetProperty(ref _numCuentaVisible, value);
			}
		}

		private string _numCuenta;
		public string NumCuenta
		{
			get { return _numCuenta; }
			set
			{
				SetProperty(ref _numCuenta, value);
			}
		}

		/// <summary>
		/// Masked account text kept next to the plain number; NumCuentaVisible is a separate flag
		/// and does not choose between them here.
		/// </summary>
		private string _numCuentaOfuscado;
		public string NumCuentaOfuscado
		{
			get { return _numCuentaOfuscado; }
			set
			{
				SetProperty(ref _numCuentaOfuscado, value);
			}
		}

		private string _concepto;
		public string Concepto
		{
			get { return _concepto; }
			set
			{
				SetProperty(ref _concepto, value);
			}
		}

		private string _ordenante;
		public string Ordenante
		{
			get { return _ordenante; }
			set
			{
				SetProperty(ref _ordenante, value);
			}
		}

		private string _origen;
		public string Origen
		{
			get { return _origen; }
			set
			{
				SetProperty(ref _origen, value);
			}
		}

		private string _tipoOperacion;
		public string TipoOperacion
		{
			get { return _tipoOperacion; }
			set
			{
				SetProperty(ref _tipoOperacion, value);
			}
		}

		private string destino;
		public string Destino
		{
			get { return destino; }
			set
			{
				SetProperty(ref destino, value);
			}
		}

		private string _nombreBeneficiario;
		public string NombreBeneficiario
		{
			get { return _nombreBeneficiario; }
			set
			{
				SetProperty(ref _nombreBeneficiario, value);
			}
		}

		/// <summary>
		/// Not linked to BorrarOperacionCommand; that command stays executable by its own rules
		/// whatever this flag says, so the view must honour it.
		/// </summary>
		private bool _permiteBorrar;
		public bool PermiteBorrar
		{
			get { return _permiteBorrar; }
			set
			{
				SetProperty(ref _permiteBorrar, value);
			}
		}

		/// <summary>
		/// Moneda and SimboloMoneda are set independently of each other and of ImporteAmount, so a
		/// currency change needs all of them updated together.
		/// </summary>
		string moneda;
		public string Moneda
		{
			get { return moneda; }
			set
			{
				SetProperty(ref moneda, value);
			}
		}
		string simboloMoneda;
		public string SimboloMoneda
		{
			get { return simboloMoneda; }
			set
			{
				SetProperty(ref simboloMoneda, value);
			}
		}

		private string _estadoFirma;
		public string EstadoFirma
		{
			get { return _estadoFirma; }
			set
			{
				SetProperty(ref _estadoFirma, value);
			}
		}

		/// <summary>
		/// Not derived from EstadoFirma; the filler sets the red state alongside the text.
		/// </summary>
		private bool _esEstadoFirmaRojo;
		public bool EsEstadoFirmaRojo
		{
			get { return _esEstadoFirmaRojo; }
			set
			{
				SetProperty(ref _esEstadoFirmaRojo, value);
			}
        }
		/// <summary>
		/// Stored apart from EsUsuarioPendienteFirmaStr; updating this bool leaves the text
		/// unchanged, and the other way round.
		/// </summary>
		private bool _esUsuarioPendienteFirma;
		public bool EsUsuarioPendienteFirma
		{
			get { return _esUsuarioPendienteFirma; }
			set
			{
				SetProperty(ref _esUsuarioPendienteFirma, value);
			}
		}
		private string _esUsuarioPendienteFirmaStr;
		public string EsUsuarioPendienteFirmaStr
        {
            get { return _esUsuarioPendienteFirmaStr; }
            set
            {
                SetProperty(ref _esUsuarioPendienteFirmaStr, value);
            }
        }

		/// <summary>
		/// Starts false; setting it does not run SeleccionarOperacionPendienteCommand, and setting
		/// true twice raises PropertyChanged only on the first set.
		/// </summary>
		bool seleccionado;
		public bool Seleccionado
		{
			get { return seleccionado; }
			set
			{
				SetProperty(ref seleccionado, value);
			}
		}

		/// <summary>
		/// Label texts for the row's own buttons; the menu entries below keep their own strings, so
		/// changing this one does not relabel the menu.
		/// </summary>
		private string _masInfoStr;
		public string MasInfoStr
		{
			get { return _masInfoStr; }
			set
			{
				SetProperty(ref _masInfoStr, value);
			}
		}

		private string _firmarStr;
		public string FirmarStr
		{
			get { return _firmarStr; }
			set
			{
				SetProperty(ref _firmarStr, value);
			}
		}

		/// <summary>
		/// Commands are injected by the parent rather than built here, so each stays null until
		/// assigned, and a binding to an unassigned one does nothing.
		/// </summary>
		private IMvxAsyncCommand<FirmasPendientesItemViewModel> _MostrarMenuCommand;
		public IMvxAsyncCommand<FirmasPendientesItemViewModel> MostrarMenuCommand
		{
			get { return _MostrarMenuCommand; }
			set
			{
				SetProperty(ref _MostrarMenuCommand, value);
			}
		}

		/// <summary>
		/// Visibility only; MostrarMenuCommand can still run when this is false if the view binds
		/// it.
		/// </summary>
		private bool _MostrarMenuVisible;
		public bool MostrarMenuVisible
		{
			get { return _MostrarMenuVisible; }
			set
			{
				SetProperty(ref _MostrarMenuVisible, value);
			}
		}

		/// <summary>
		/// Menu labels are independent of MasInfoStr and FirmarStr, so both sets must be filled for
		/// the row and the menu to show text.
		/// </summary>
		private string _masInfoMenuStr;
		public string MasInfoMenuStr
		{
			get { return _masInfoMenuStr; }
			set
			{
				SetProperty(ref _masInfoMenuStr, value);
			}
		}

		private string _borrarMenuStr;
		public string BorrarMenuStr
		{
			get { return _borrarMenuStr; }
			set
			{
				SetProperty(ref _borrarMenuStr, value);
			}
		}

		private string _firmarMenuStr;
		public string FirmarMenuStr
		{
			get { return _firmarMenuStr; }
			set
			{
				SetProperty(ref _firmarMenuStr, value);
			}
		}

		/// <summary>
		/// Null until the owning screen assigns it; because its parameter type is this class, the
		/// handler can read IdOperacion and the other fields of the row that triggered it.
		/// </summary>
		private IMvxAsyncCommand<FirmasPendientesItemViewModel> _firmarIndividualCommand;
		public IMvxAsyncCommand<FirmasPendientesItemViewModel> FirmarIndividualCommand
		{
			get { return _firmarIndividualCommand; }
			set
			{
				SetProperty(ref _firmarIndividualCommand, value);
			}
		}

		private IMvxAsyncCommand<FirmasPendientesItemViewModel> _masInfoCommand;
		public IMvxAsyncCommand<FirmasPendientesItemViewModel> MasInfoCommand
		{
			get { return _masInfoCommand; }
			set
			{
				SetProperty(ref _masInfoCommand, value);
			}
		}

		/// <summary>
		/// Separate from the Seleccionado flag; the handler assigned here decides whether running
		/// it changes selection.
		/// </summary>
		private IMvxAsyncCommand<FirmasPendientesItemViewModel> _seleccionarOperacionPendienteCommand;
		public IMvxAsyncCommand<FirmasPendientesItemViewModel> SeleccionarOperacionPendienteCommand
		{
			get { return _seleccionarOperacionPendienteCommand; }
			set
			{
				SetProperty(ref _seleccionarOperacionPendienteCommand, value);
			}
		}

		private IMvxAsyncCommand<FirmasPendientesItemViewModel> _borrarOperacionCommand;
		public IMvxAsyncCommand<FirmasPendientesItemViewModel> BorrarOperacionCommand
		{
			get { return _borrarOperacionCommand; }
			set
			{
				SetProperty(ref _borrarOperacionCommand, value);
			}
		}

		/// <summary>
		/// Display text only; it is not kept in step with IdOperacion.
		/// </summary>
		private string _numOperacionStr;
		public string NumOperacionStr
		{
			get { return _numOperacionStr; }
			set
			{
				SetProperty(ref _numOperacionStr, value);
			}
		}

		private string _conceptoStr;
		public string ConceptoStr
		{
			get { return _conceptoStr; }
			set
			{
				SetProperty(ref _conceptoStr, value);
			}
		}

		/// <summary>
		/// Stored text apart from FechaCaducidad and FechaCaducidadStr; a new expiry date does not
		/// refresh it.
		/// </summary>
		private string _horaCaducidadBalloonStr;
		public string HoraCaducidadBalloonStr
		{
			get { return _horaCaducidadBalloonStr; }
			set
			{
				SetProperty(ref _horaCaducidadBalloonStr, value);
			}
		}
	}
}
