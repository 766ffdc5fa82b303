/*
 * Builds fixed card INE document responses for ITarjetasDocumentosService, awaiting the base
 * PreExecute first and never reading the card number.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas;

public class TarjetasDocumentosServiceDemo : BaseServiceDemo, ITarjetasDocumentosService
{

	public async Task<GetDocumentoIneTarjetaResponse> GetDocumentoIne(string numeroTarjeta)
	{
		await PreExecute();
		// Print records come back as an empty array rather than null.
		return new GetDocumentoIneTarjetaResponse
		{
			RegistrosImpresion = new string[] {}
		};
	}

	public async Task<GetInfoDocumentoIneTarjetaResponse> GetInfoDocumentoIne(string numeroTarjeta)
	{
		await PreExecute();
		// Both situation fields report EMITIDO_CONFIRMAR, the model flag is true and text fields
		// are empty.
		return new GetInfoDocumentoIneTarjetaResponse
		{
			IndicadorINE = string.Empty,
			INEActivacion = TipoSituacionDocumentoIne.EMITIDO_CONFIRMAR,
			INEAltaModelo = true,
			INECambioModalidaPago = TipoSituacionDocumentoIne.EMITIDO_CONFIRMAR,
			INEProductoAltaModelo = string.Empty,
			ReferenciaContrato = string.Empty
		};
	}
}
