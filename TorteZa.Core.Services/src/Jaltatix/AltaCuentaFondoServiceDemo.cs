/*
 * Returns fixed, canned responses for each step of opening a fund account, matching
 * IAltaCuentaFondoService, whose Refit attributes appear again on the parameters. Each method
 * builds its response first, then awaits PreExecute from BaseServiceDemo, then returns that
 * response. The request and operation-id arguments have no effect on what comes back. The four
 * document methods all decode the same DemoConstants.FicheroDemoBase64 payload and differ only in
 * the file name they report.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Refit;
using System;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
	public class AltaCuentaFondoServiceDemo : BaseServiceDemo, IAltaCuentaFondoService
	{
		/// <summary>
		/// Reports the account as created (AltaCuentaFondoRealizada) with a fixed account number,
		/// whatever the request holds.
		/// </summary>
		public async Task<FinalizarAltaCuentaFondoResponse> FinalizarAltaCuentaFondo([Body] FinalizarOperacionRequest request)
		{
			var response = new FinalizarAltaCuentaFondoResponse
			{
				DatosExtras = new DatosExtrasAltaCuentaFondoDto
				{
					CuentaFondo = "12345678987654321",
					EstadoCuenta = EstadosAltaCuentaFondoEnum.AltaCuentaFondoRealizada
				}
			};
			// Whatever PreExecute does finishes before the caller gets the result; if it throws,
			// the built response is discarded. Awaiting Task.FromResult just yields the response
			// already built.
			await PreExecute();
			return await Task.FromResult(response);
		}
		public async Task<FirmarPreDocumentosAltaCuentaFondoResponse> FirmarPreDocumentosAltaCuentaFondo([AliasAs("idOperacion")] Guid idOperacion)
		{
			var response = new FirmarPreDocumentosAltaCuentaFondoResponse
			{
				Rejected = false,
				RejectedMessage = string.Empty
			};
			await PreExecute();
			return await Task.FromResult(response);
		}
		/// <summary>
		/// Error is false and Mensaje is empty, so callers see a successful start that points to a
		/// fixed signing URL.
		/// </summary>
		public async Task<IniciarOperacionResponse> IniciarAltaCuentaFondo([Body] IniciarAltaCuentaFondoRequest request)
		{
			var response = new IniciarOperacionResponse
			{
				UrlFirma = "https://www.dummy.com/dummyurl",
				Mensaje = string.Empty,
				Error = false
			};
			await PreExecute();
			return await Task.FromResult(response);
		}
		public async Task<ObtenerAnexoAltaCuentaFondoResponse> ObtenerAnexoAltaCuentaFondo([AliasAs("idOperacion")] Guid idOperacion)
		{
			// Convert.FromBase64String runs on every call, so each response gets a new byte array;
			// a malformed constant would throw FormatException here, before PreExecute runs.
			var response = new ObtenerAnexoAltaCuentaFondoResponse
			{
				Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
				NombreDocumento = "AnexoFondosDemo.pdf",
			};
			await PreExecute();
			return await Task.FromResult(response);
		}
		public async Task<ObtenerContratoAltaCuentaFondoResponse> ObtenerContratoAltaCuentaFondo([AliasAs("idOperacion")] Guid idOperacion)
		{
			var response = new ObtenerContratoAltaCuentaFondoResponse
			{
				Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
				NombreDocumento = "ContratoFondosDemo.pdf",
			};
			await PreExecute();
			return await Task.FromResult(response);
		}
		public async Task<ObtenerPreAnexoAltaCuentaFondoResponse> ObtenerPreAnexoAltaCuentaFondo([AliasAs("idOperacion")] Guid idOperacion)
		{
			var response = new ObtenerPreAnexoAltaCuentaFondoResponse
			{
				Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
				NombreDocumento = "PreAnexoFondosDemo.pdf",
			};
			await PreExecute();
			return await Task.FromResult(response);
		}
		public async Task<ObtenerPreContratoAltaCuentaFondoResponse> ObtenerPreContratoAltaCuentaFondo([AliasAs("idOperacion")] Guid idOperacion)
		{
			var response = new ObtenerPreContratoAltaCuentaFondoResponse
			{
				Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
				NombreDocumento = "PreContratoFondosDemo.pdf",
			};
			await PreExecute();
			return await Task.FromResult(response);
		}
		/// <summary>
		/// IdOperacion is Guid.Empty. The demo methods that take an operation id accept any value,
		/// this one included.
		/// </summary>
		public async Task<SimularAltaCuentaFondoResponse> SimularAltaCuentaFondo([Body] SimularAltaCuentaFondoRequest request)
		{
			var response = new SimularAltaCuentaFondoResponse
			{
				RejectedMessage = string.Empty,
				Rejected = false,
				IdAnexo = "20220512.12595426.MOVIBE.85890",
				IdOperacion = Guid.Empty,
				IdPrecontrato = "20220512.12595426.MOVIBE.85891",
			};
			await PreExecute();
			return await Task.FromResult(response);
		}
	}
}
