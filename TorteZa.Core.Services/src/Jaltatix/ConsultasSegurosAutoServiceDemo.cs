/*
 * Demo car insurance queries that ignore the request and return fixed sample data. Each method
 * builds its response first, then awaits the base class's PreExecute, then returns the response.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Consultas;
using TorteZa.Core.Services.Base;
using Refit;
namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Consultas Seguros Auto
    /// </summary>
	public class ConsultasSegurosAutoServiceDemo : BaseServiceDemo, IConsultasSegurosAutoService
	{
        /// <summary>
        /// Obtiene los detalles de un seguro de automovil dado, su ID de póliza
        /// </summary>
        public async Task<GetDetalleSeguroAutomovilResponse> GetDetalleSeguroAutomovil([Query] GetDetalleSeguroAutomovilRequest request)
		{
            // The dates are relative to the clock at call time, so each call differs: last renewal
            // is 11 months back and expiry 30 days ahead.
            var response = new GetDetalleSeguroAutomovilResponse()
            {
                CoberturaCapitales = new List<CoberturaCapitalesDto>()
                {
                    new CoberturaCapitalesDto()
                    {
                        // The coverage list always holds just this one entry.
                        Concepto = "Robo e incendio",
                        Estado = "Cubierto"
                    }
                },
                DatosAutomovil = new DatosAutomovil()
                {
                    Marca = "Mercedes",
                    Matricula = "1234ABC",
                    Modelo = "C220"
                },
                DatosSeguro = new DatosSeguroDto()
                {
                    CuentaCargo = "12345678901234567890",
                    FechaVencimiento = DateTime.Now.AddDays(30),
                    FormaPago = "Anual",
                    NumeroPolizaCertificado = "12345000",
                    Situacion = "En vigor",
                    UltimaRenovacion = DateTime.Now.AddMonths(-11)
                },
                DatosTomador = new DatosTomadorDto()
                {
                    Apellido1 = "Apellido1Demo",
                    Apellido2 = "Apellido2Demo",
                    Nombre = "NombreDemo"
                },
                Rejected = false
            };
            // The response is already built here; if PreExecute throws, it is discarded and the
            // exception reaches the caller.
            await this.PreExecute();
			// Task.FromResult wraps the finished value, so this await completes at once.
			return await Task.FromResult(response);
		}

        /// <summary>
        /// Obtiene el documento de la póliza de un seguro de automovil
        /// </summary>
        public async Task<GetPolizaSeguroAutomovilResponse> GetPolizaSeguroAutomovil([Query] GetPolizaSeguroAutomovilRequest request)
        {
            // The document bytes are decoded from the shared base64 constant on every call; a
            // malformed constant would throw FormatException before PreExecute runs.
            var response = new GetPolizaSeguroAutomovilResponse()
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "Poliza-Automovil"
            };
            await this.PreExecute();
            // Same pattern as above: the await adds no delay after PreExecute.
            return await Task.FromResult(response);
        }
    }
}
