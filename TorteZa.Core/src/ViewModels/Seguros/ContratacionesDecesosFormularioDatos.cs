/*
 * Carries the funeral-insurance form's answers between steps: the main insured person, any
 * additional insured people, the chosen premium, the payment option and the start date.
 */
namespace TorteZa.Core.ViewModels.Seguros;

using TorteZa.Core.Models;
using static TorteZa.Core.Models.SeguroSalud;
using System;
using System.Collections.Generic;

public class ContratacionesDecesosFormularioDatos
{
	public Asegurado DatosAseguradoPrincipal { get; set; }
	/// <summary>
	/// This is a public field with no initializer, so it stays null until a step assigns a list.
	/// </summary>
	public IList<ContratacionSegurosAseguradoListItemViewModel> AseguradosAdicionales;
	public PrimaSeguro PrimaSeleccionada { get; set; }
	public KeyValuePair<string, string>? FormaPago { get; set; }
	public DateTime? FechaEfecto { get; set; }
}
