/*
 * Carries the health-insurance form's answers between steps: the insured people, every premium
 * offered and the one the user chose, the payment option and the start date.
 */
namespace TorteZa.Core.ViewModels.Seguros;

using TorteZa.Core.Models;
using static TorteZa.Core.Models.SeguroSalud;
using System;
using System.Collections.Generic;

public class ContratacionesSaludFormularioDatos
{
	public Asegurado DatosAseguradoPrincipal { get; set; }

	/// <summary>
	/// This is a public field with no initializer, so it is null until a step assigns a list.
	/// </summary>
	public IList<ContratacionSegurosAseguradoListItemViewModel> AseguradosAdicionales;

	public IEnumerable<PrimaSeguro> Primas { get; set; }
	public PrimaSeguro PrimaSeleccionada { get; set; }

	public KeyValuePair<string, string>? FormaPago { get; set; }
	public DateTime? FechaEfecto { get; set; }

}
