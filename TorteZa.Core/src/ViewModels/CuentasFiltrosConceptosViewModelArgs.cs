/*
 * Input for the concept picker: key/value concepts plus the description to preselect.
 */
using TorteZa.Core.Models;

using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
	public class CuentasFiltrosConceptosViewModelArgs
	{
		public IEnumerable<KeyValueString> Conceptos { get; set; }
		public string DescripcionConceptoSeleccionado { get; set; }
	}
}
