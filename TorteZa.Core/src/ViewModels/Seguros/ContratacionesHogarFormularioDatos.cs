/*
 * Carries the home-insurance form's answers between steps. It holds the insured person's data, the
 * dwelling's location, construction and security details, the values to insure, the chosen
 * coverages with their capital amounts, the payment option and start date, the selected premium,
 * and the address and loan data grouped at the end. Almost every member is nullable, so null means
 * the step has not been answered yet. Selections from option lists are stored as nullable
 * key/value pairs, which keeps both the code and its display text. Nothing here checks the answers
 * or resets one answer when another changes.
 */
using TorteZa.Core.Models;
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels.Seguros;

public class ContratacionesHogarFormularioDatos
{
	public DatosAsegurado DatosAsegurado { get; set; }

	// VIVIENDA
	public int? CodigoPostalVivienda { get; set; }
	public string ProvinciaVivienda { get; set; }
	public string PoblacionVivienda { get; set; }

	public bool? UbicacionNucleoUrbano { get; set; }

	/// <summary>
	/// The construction and renovation years are kept as strings, exactly as entered or selected,
	/// and are never parsed here.
	/// </summary>
	public string AnoConstruccion { get; set; }

	public string AnoRehabilitacion { get; set; }

	public int? MetrosConstruidos { get; set; }

	public int? MetrosConstruidosAnexos { get; set; }

	/// <summary>
	/// Each nullable pair holds the selected option's key and text. It stays null until the user
	/// picks one.
	/// </summary>
	public KeyValuePair<string, string>? MaterialConstruccion { get; set; }

	public KeyValuePair<string, string>? CalidadConstruccion { get; set; }

	public KeyValuePair<string, string>? TipoVivienda { get; set; }

	public KeyValuePair<string, string>? UsoVivienda { get; set; }

	public KeyValuePair<string, string>? ProteccionVentanasBalcones { get; set; }

	public bool? TienePuertaBlindada { get; set; }

	public bool? TieneAlarma { get; set; }

	public bool? TieneCajaFuerte { get; set; }

	/// <summary>
	/// The insured values are nullable integers, so an amount not yet entered is null rather than
	/// 0.
	/// </summary>
	public int? ValorContinente { get; set; }
	public int? ValorContenido { get; set; }
	public int? ValorObjetosEspecial { get; set; }
	public int? ValorJoyasDentroCajaFuerte { get; set; }
	public int? ValorJoyasFueraCajaFuerte { get; set; }

	// GARANTIAS
	public KeyValuePair<int, string>? GarantiasRecomposicionEsteticaCapitalAsegurado { get; set; }
	public KeyValuePair<int, string>? GarantiasResponsabilidadCivilGeneralCapitalAsegurado { get; set; }


	public bool? GarantiasAmpliacionTodoDanoMaterial { get; set; }

	public bool? GarantiasAccidentesCorporales { get; set; }

	public bool? GarantiasVehiculosEmbarcacionesGaraje { get; set; }
	/// <summary>
	/// Holds how many vehicles or boats are declared under the garage coverage, alongside the
	/// yes/no flag before it.
	/// </summary>
	public int? GarantiasVehiculosEmbarcacionesGarajeNumero { get; set; }

	public bool? GarantiasRespCivilPerrosPeligrosos { get; set; }
	public KeyValuePair<int, string>? GarantiasRespCivilPerrosPeligrososCapitalAsegurado { get; set; }
	/// <summary>
	/// Chip numbers and descriptions for at most two dogs, stored as free text.
	/// </summary>
	public string GarantiasPrimerPerroNumeroChip { get; set; }
	public string GarantiasPrimerPerroDescripcion { get; set; }
	public string GarantiasSegundoPerroNumeroChip { get; set; }
	public string GarantiasSegundoPerroDescripcion { get; set; }


	public KeyValuePair<string, string>? FormaPago { get; set; }
	public DateTime? FechaEfecto { get; set; }

	public PrimaSeguro PrimaSeleccionada { get; set; }


	// Prestamos 
	public KeyValuePair<string, string>? DomicilioTipoVia { get; set; }
	public string DomicilioNombreVia { get; set; }
	public string DomicilioNumeroPiso { get; set; }
	public string DomicilioPrestamoEntidad { get; set; }
	public string DomicilioPrestamoNumero { get; set; }
}
