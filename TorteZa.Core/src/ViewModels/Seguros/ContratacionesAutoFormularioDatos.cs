/*
 * Carries the answers of a multi-step car insurance form so that each step can read what earlier
 * steps stored. Most members are plain properties. Several yes/no answers and the make and model
 * use setters that wipe the fields that depend on them whenever the answer actually changes, so
 * stale data from an earlier choice never survives. The clearing runs before the new value is
 * stored and is skipped when the same value is assigned again. Flags are nullable, so null means
 * the question has not been answered yet.
 */
namespace TorteZa.Core.ViewModels.Seguros;

using TorteZa.Core.Models;
using System;

/// <summary>
/// Modelo que mantiene la información persistente entre pasos del flujo de contratación.
/// </summary>
public class ContratacionesAutoFormularioDatos
{
	/// <summary>
	/// Backing fields for the setters below that reset dependent data. They start as null, or
	/// unanswered.
	/// </summary>
	private bool? _tieneSeguroCyvelin;
	private bool? _tomadorEsConductorPrincipal;
	private bool? _tomadorEsPropietarioVehiculo;
	private bool? _quiereSegundoConductor;
	private string _marca;
	private string _modelo;

	public DateTime? FechaEfecto { get; set; }

	public bool? FormaPagoAnual { get; set; }
	public bool? FormaPagoSemestral { get; set; }
	public bool? FormaPagoTrimestral { get; set; }

	public bool? TieneSeguroCyvelin
	{
		get
		{
			return _tieneSeguroCyvelin;
		}
		set
		{
			// Nullable comparison treats null to false, or false to true, as a change. Either one
			// clears the current-insurer code, expiry date and policy digits, while re-assigning
			// the same answer keeps them.
			if (_tieneSeguroCyvelin != value)
			{
				CodigoAseguradoraActual = null;
				FechaVencimientoPolizaActual = null;
				UltimosDigitosPolizaActual = null;
			}

			_tieneSeguroCyvelin = value;
		}
	}

	public bool? PrimerSeguro { get; set; }

	public string CodigoAseguradoraActual { get; set; }
	public string NombreAseguradoraActual { get; set; }
	public DateTime? FechaVencimientoPolizaActual { get; set; }
	public string UltimosDigitosPolizaActual { get; set; }

	/// <summary>
	/// TOMADOR
	/// </summary>
	public int TomadorCodigoPais { get; set; }
	public int TomadorCodigoPostal { get; set; }
	public string TomadorGenero { get; set; }

	public DateTime TomadorFechaCarnet { get; set; }

	/// <summary>
	/// CONDUCTOR PRINCIPAL
	/// </summary>
	public bool? TomadorEsConductorPrincipal
	{
		get
		{
			return _tomadorEsConductorPrincipal;
		}
		set
		{
			// Any change of this answer clears all fourteen main-driver fields. The bool
			// address-match flag goes to false because it cannot hold null. For example, switching
			// from true to false forces the driver's data to be entered again from empty.
			if (_tomadorEsConductorPrincipal != value)
			{
				ConductorPrincipalCodigoPais = null;
				ConductorPrincipalFechaCarnet = null;
				ConductorPrincipalFechaNacimiento = null;
				ConductorPrincipalGeneroMasculino = null;
				ConductorPrincipalDocumento = null;
				ConductorPrincipalNombre = null;
				ConductorPrincipalApellidos = null;
				ConductorPrincipalDomicilioCoincideConTomador = false;
				ConductorPrincipalTipoVia = null;
				ConductorPrincipalNombreVia = null;
				ConductorPrincipalNumeroPiso = null;
				ConductorPrincipalCodigoPostal = null;
				ConductorPrincipalProvincia = null;
				ConductorPrincipalPoblacion = null;
			}
			_tomadorEsConductorPrincipal = value;
		}

	}

	/// <summary>
	/// CONDUCTOR PRINCIPAL
	/// </summary>
	public int? ConductorPrincipalCodigoPais { get; set; }

	public string ConductorPrincipalDocumento { get; set; }
	public DateTime? ConductorPrincipalFechaCarnet { get; set; }
	public string ConductorPrincipalNombre { get; set; }
	public string ConductorPrincipalApellidos { get; set; }
	public DateTime? ConductorPrincipalFechaNacimiento { get; set; }
	public bool? ConductorPrincipalGeneroMasculino { get; set; }

	public bool ConductorPrincipalDomicilioCoincideConTomador { get; set; }
	public string ConductorPrincipalTipoVia { get; set; }
	public string ConductorPrincipalNombreVia { get; set; }
	public string ConductorPrincipalNumeroPiso { get; set; }
	public string ConductorPrincipalCodigoPostal { get; set; }
	public string ConductorPrincipalProvincia { get; set; }
	public string ConductorPrincipalPoblacion { get; set; }

	/// <summary>
	///  PROPIETARIO VEHICULO
	/// </summary>
	public bool? TomadorEsPropietarioVehiculo
	{
		get
		{
			return _tomadorEsPropietarioVehiculo;
		}

		set
		{
			// Same reset pattern as the main driver: a changed answer clears every owner field and
			// sets the address-match flag to false.
			if (_tomadorEsPropietarioVehiculo != value)
			{
				PropietarioCodigoPais = null;
				PropietarioFechaCarnet = null;
				PropietarioFechaNacimiento = null;
				PropietarioGeneroMasculino = null;
				PropietarioDocumento = null;
				PropietarioNombre = null;
				PropietarioApellidos = null;
				PropietarioDomicilioCoincideConTomador = false;
				PropietarioTipoVia = null;
				PropietarioNombreVia = null;
				PropietarioNumeroPiso = null;
				PropietarioCodigoPostal = null;
				PropietarioProvincia = null;
				PropietarioPoblacion = null;
			}

			_tomadorEsPropietarioVehiculo = value;
		}
	}

	public int? PropietarioCodigoPais { get; set; }
	public string PropietarioDocumento { get; set; }
	public DateTime? PropietarioFechaCarnet { get; set; }
	public string PropietarioNombre { get; set; }
	public string PropietarioApellidos { get; set; }
	public DateTime? PropietarioFechaNacimiento { get; set; }
	public bool? PropietarioGeneroMasculino { get; set; }

	public bool PropietarioDomicilioCoincideConTomador { get; set; }

	public string PropietarioTipoVia { get; set; }
	public string PropietarioNombreVia { get; set; }
	public string PropietarioNumeroPiso { get; set; }
	public string PropietarioCodigoPostal { get; set; }
	public string PropietarioProvincia { get; set; }
	public string PropietarioPoblacion { get; set; }

	/// <summary>
	/// CONDUCTOR ADICIONAL 1
	/// </summary>
	public bool? QuiereSegundoConductor
	{
		get
		{
			return _quiereSegundoConductor;
		}
		set
		{
			// A changed answer about a second driver wipes all of that driver's data. Turning it
			// off and then on again therefore starts from empty fields.
			if (_quiereSegundoConductor != value)
			{
				SegundoConductorCodigoPais = null;
				SegundoConductorFechaCarnet = null;
				SegundoConductorFechaNacimiento = null;
				SegundoConductorGeneroMasculino = null;
				SegundoConductorDocumento = null;
				SegundoConductorNombre = null;
				SegundoConductorApellidos = null;
				SegundoConductorDomicilioCoincideConTomador = false;
				SegundoConductorTipoVia = null;
				SegundoConductorNombreVia = null;
				SegundoConductorNumeroPiso = null;
				SegundoConductorCodigoPostal = null;
				SegundoConductorProvincia = null;
				SegundoConductorPoblacion = null;
			}

			_quiereSegundoConductor = value;
		}

	}

	public int? SegundoConductorCodigoPais { get; set; }
	public string SegundoConductorDocumento { get; set; }
	public DateTime? SegundoConductorFechaCarnet { get; set; }
	public string SegundoConductorNombre { get; set; }
	public string SegundoConductorApellidos { get; set; }
	public DateTime? SegundoConductorFechaNacimiento { get; set; }
	public bool? SegundoConductorGeneroMasculino { get; set; }

	public bool SegundoConductorDomicilioCoincideConTomador { get; set; }
	public string SegundoConductorTipoVia { get; set; }
	public string SegundoConductorNombreVia { get; set; }
	public string SegundoConductorNumeroPiso { get; set; }
	public string SegundoConductorCodigoPostal { get; set; }
	public string SegundoConductorProvincia { get; set; }
	public string SegundoConductorPoblacion { get; set; }

	public bool? AdquisicionVehiculoMasDosMeses { get; set; }
	public bool? AdquisicionVehiculoMenosDosMeses { get; set; }
	public bool? AdquisicionVehiculoNoComprado { get; set; }

	/// <summary>
	/// VEHICULO
	/// </summary>
	public int CodigoVersionVehiculo { get; set; }
	public string NombreVersionVehiculo { get; set; }
	public string DescripcionVersionVehiculo { get; set; }
	public DateTime? FechaMatriculacion { get; set; }
	public bool? DuermeEnGaraje { get; set; }

	public string Marca
	{
		get
		{
			return _marca;
		}

		set
		{
			// String inequality compares values with case sensitivity. Changing the make from one
			// value to another sets Modelo to null, which runs the Modelo setter, and then sets
			// the version code to 0. Assigning the same make leaves both as they were.
			if (_marca != value)
			{
				// Going through the Modelo property rather than its field means its own setter
				// also runs, and that setter zeroes the version code when the model was not
				// already null.
				Modelo = null;
				CodigoVersionVehiculo = 0;
			}

			_marca = value;
		}
	}
	public string Matricula { get; set; }

	public string Modelo
	{
		get
		{
			return _modelo;
		}

		set
		{
			// A different model invalidates the chosen version, so the code drops back to 0. The
			// make is left as it is.
			if (_modelo != value)
			{
				CodigoVersionVehiculo = 0;
			}

			_modelo = value;
		}
	}

	public int NumeroPlazasVehiculo { get; set; }
	public bool? TieneRemolque { get; set; }

	/// <summary>
	/// The tariff the user picked from the simulation results. It is kept as the list item object
	/// itself, not as an identifier.
	/// </summary>
	public TarjetaSeguroAutoSimulacionListItemViewModel TarifaSeleccionada { get; set; }
}
