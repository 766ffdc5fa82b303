/*
 * Implements IEuro6000PlusService with fixed responses. Each method ignores its arguments, awaits
 * PreExecute from BaseServiceDemo and returns the same values on every call. The registration flow
 * and the product-change flow mirror each other: an Iniciar method returns an operation id and a
 * signing URL, and a Finalizar method reports EstadoFirma.SUPERADA. The two receipt methods decode
 * the shared DemoConstants.FicheroDemoBase64 into PDF bytes.
 */
using System.Threading.Tasks;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus;

using Refit;

namespace TorteZa.Core.Services.Jaltatix.Euro6000Plus
{
	public class Euro6000PlusServiceDemo : BaseServiceDemo, IEuro6000PlusService
	{
		public async Task<GetEstadoRegistroUsuarioEuro6000PlusResponse> GetEstadoRegistroUsuarioEuro6000Plus()
		{
			// The user is reported as registered with a card PAN but no IBAN. CuentaIban is set to
			// null through the null-forgiving operator, so code that reads it must handle null
			// even though the property is declared non-nullable.
			InformacionRegistroUsuario informacionRegistroUsuario = new()
			{
				CuentaIban = null!,
				Pan = "6666666666666666",
				TipoProductoRegistrado = TipoProductoEuro6000.LiquidaTasaA,
			};

			GetEstadoRegistroUsuarioEuro6000PlusResponse response = new()
			{
				Rejected = false,
				RejectedMessage = string.Empty,
				EstaRegistrado = true,
				Informacion = informacionRegistroUsuario,
			};

			// The response is built before PreExecute is awaited, so if PreExecute throws, the
			// caller gets that exception and the object is thrown away. Task.FromResult is already
			// completed, so awaiting it returns the response at once.
			await PreExecute();
			return await Task.FromResult(response);
		}

		public async Task<IniciarOperacionResponse> IniciarOperacionRegistroEuro6000Plus([Body] IniciarOperacionRegistroAltaEuro6000PlusRequest request)
		{
			// Registration start and product-change start return the same IdOperacion and
			// UrlFirma, so a flow keyed on the operation id cannot tell the two apart.
			IniciarOperacionResponse response = new()
			{
				IdOperacion = "ac380f01-d473-4589-bc02-e570e68312b2",
				UrlFirma = "https://www.dummy.com/dummyurl",
				Mensaje = "",
				Error = false
			};

			await PreExecute();
			return await Task.FromResult(response);
		}

		public async Task<FinalizarOperacionRegistroAltaEuro6000PlusResponse> FinalizarOperacionRegistroEuro6000Plus([Body] FinalizarOperacionRequest request)
		{
			FinalizarOperacionRegistroAltaEuro6000PlusResponse response = new()
			{
				EstadoFirma = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.EstadoFirma.SUPERADA,
				Titulo = "Operación Aceptada Correctamente",
				Mensaje = "¡Hecho! Ha firmado operacion alta registro Euro6000Plus",
			};

			await PreExecute();
			return await Task.FromResult(response);
		}

		public async Task<GetLandingUrlEuro6000PlusResponse> GetLandingUrl([Query] string nif)
		{
			await PreExecute();

			return new GetLandingUrlEuro6000PlusResponse
			{
				LandingUrl = "https://www.banco.example/",
			};
		}

		public async Task<IniciarOperacionResponse> IniciarOperacionModificarProductoAsociadoEuro6000Plus([Body] IniciarModificarProductoAsociadoEuro6000PlusRequest request)
		{
			IniciarOperacionResponse response = new()
			{
				IdOperacion = "ac380f01-d473-4589-bc02-e570e68312b2",
				UrlFirma = "https://www.dummy.com/dummyurl",
				Mensaje = "",
				Error = false
			};

			await PreExecute();
			return await Task.FromResult(response);
		}

		public async Task<FinalizarModificarProductoAsociadoEuro6000PlusResponse> FinalizarOperacionModificarProductoAsociadoEuro6000Plus([Body] FinalizarOperacionRequest request)
		{
			await PreExecute();

			return new FinalizarModificarProductoAsociadoEuro6000PlusResponse()
			{
				EstadoFirma = global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.EstadoFirma.SUPERADA,
				Titulo = "Operación Aceptada Correctamente",
				Mensaje = "¡Hecho! Ha firmado operacion modificación registro Euro6000Plus",
			};
		}

		public async Task<GetJustificanteOperacionAltaEuro6000Response> GetJustificanteAlta([Query] System.Guid idOperacion)
		{
			await PreExecute();

			// FromBase64String decodes the shared constant on every call and gives each response a
			// new byte array. It throws FormatException if the constant is not valid Base64. The
			// file name stays the same whatever idOperacion is passed.
			return new GetJustificanteOperacionAltaEuro6000Response()
			{
				Justificante = System.Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
				NombreJustificante = "2024-04-15_Alta_RegistroUsuario_Euro6000Plus.pdf"
			};
		}

		public async Task<GetJustificanteOperacionModificarProductoAsociadoEuro6000PlusResponse> GetJustificanteModificacion([Query] System.Guid idOperacion)
		{
			await PreExecute();

			return new GetJustificanteOperacionModificarProductoAsociadoEuro6000PlusResponse()
			{
				Justificante = System.Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
				NombreJustificante = "2024-04-15_Modificacion_ProductoAsociado_Euro6000Plus.pdf"
			};
		}
	}
}
