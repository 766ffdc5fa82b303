/*
 * Holds a document's name and URL as two freely settable strings, with no logic of its own.
 */
using System.Web;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
	public class DocumentoFondos
	{
		public string Nombre { get; set; }
		public string URL { get; set; }
	}
}
