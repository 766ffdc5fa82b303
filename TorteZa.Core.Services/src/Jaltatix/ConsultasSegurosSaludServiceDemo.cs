/*
 * Serves fixed sample health-insurance data in place of a remote service. Each method fills a
 * response object from literal values, awaits PreExecute inherited from BaseServiceDemo, and then
 * returns that object. The response is built before PreExecute runs, so if that call throws, the
 * built object is dropped and the caller sees the exception.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Consultas;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public class ConsultasSegurosSaludServiceDemo : BaseServiceDemo, IConsultasSegurosSaludService
    {
        public async Task<GetDetalleSeguroSaludResponse> GetDetalleSeguroSalud([Query] GetDetalleSeguroSaludRequest request)
        {
            // Only the two date fields depend on when the call runs, because they are read from
            // the local clock. Called at time T, FechaVencimiento is T plus 30 days and
            // UltimaRenovacion is T minus 11 months. Every other value is the same on each call,
            // whatever the request holds.
            var response = new GetDetalleSeguroSaludResponse()
            {
                CoberturaCapitales = new List<CoberturaCapitalesDto>()
                {
                    new CoberturaCapitalesDto()
                    {
                        Concepto = "Hospitalización gratuita",
                        Estado = "Cubierto"
                    }
                },
                ListAsegurados = new List<AseguradoDto>()
                {
                    new AseguradoDto()
                    {
                        Apellido1 = "Apellido1Demo",
                        Apellido2 = "Apellido2Demo",
                        Nombre = "Nombre1Demo",
                        NumIdentificacion = "12345678A",
                        NumTarjeta = "1234567812345678"
                    },
                    new AseguradoDto()
                    {
                        Apellido1 = "Apellido3Demo",
                        Apellido2 = "Apellido4Demo",
                        Nombre = "Nombre2Demo",
                        NumIdentificacion = "12345678A",
                        NumTarjeta = "1234567812345678"
                    }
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

            await PreExecute();

            // Task.FromResult wraps an object that already exists, so this await completes at
            // once; the only real waiting in the method is PreExecute.
            return await Task.FromResult(response);
        }

        public async Task<GetPolizaSeguroSaludResponse> GetPolizaSeguroSalud([Query] GetPolizaSeguroSaludRequest request)
        {
            var response = new GetPolizaSeguroSaludResponse()
            {
                Documento = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                NombreDocumento = "Poliza-Salud"
            };

            await PreExecute();

            return await Task.FromResult(response);
        }
    }
}
