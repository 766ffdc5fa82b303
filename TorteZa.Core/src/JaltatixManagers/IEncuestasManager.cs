/*
 * Declares one asynchronous call returning a survey string per type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Opinator;

namespace TorteZa.Core.JaltatixManagers;

public interface IEncuestasManager
{
	Task<string> ObtenerEncuestaOpinator(TipoEncuestaOpinator tipo);
}
