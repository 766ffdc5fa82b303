/*
 * Supplies fixed, in-memory answers for the configuration service contract: document conditions,
 * splash screen and service availability are all built locally, and the two async methods await
 * the base PreExecute step before returning.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using TorteZa.Core.Services.Jaltatix;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public partial class ConfiguracionServiceDemo : BaseServiceDemo, IConfiguracionService
    {
        /// <summary>
        /// Returns an already-completed task without awaiting anything, unlike the other two
        /// methods, so it never runs PreExecute.
        /// </summary>
        public Task<CondicionesDocumentosGetResponse> GetDocumentosCondiciones()
        {
            return Task.FromResult(new CondicionesDocumentosGetResponse()
            {
                CondicionesTxtNegocios = "Declaro conocer y aceptar las condiciones generales del “Contrato Servicio Talvotix Directo Negocios” (de 3 hojas), copia del cual el...",
                CondicionesTxtAccesoTarjeta = "Las presentes cláusulas tienen por objeto establecer las condiciones de uso del Servicio de Talvotix Directo-Solo consultas, en virtud del...",
                CondicionesPdfUrl = "https://www1.bancadirecta.example/docs/pdf/do000065.pdf",
                CondicionesPdfUrlCatalan = "https://www1.bancadirecta.example/docs/pdf/do000065b.pdf",
                LopdUrl = "https://media.bancadirecta.example/gdpr/privacidad.pdf",
            });
        }
        public async Task<GetSplashScreenResponse> GetSplashScreen([Query] GetSplashScreenRequest request)
        {
            // The request argument is not read, so every caller gets this same response with the
            // default demo image.
            var response = new GetSplashScreenResponse()
            {
                IdImagen = -1,
                SplashScreenImage = DemoConstants.SplashScreenDefault,
                Rejected = false,
                RejectedMessage = ""
            };

            // The response already exists before PreExecute is awaited, so any delay or exception
            // from that step comes between construction and return.
            await base.PreExecute();
            return await Task.FromResult(response);
        }
        public async Task<ObtenerDisponibilidadServicioResponse> ObtenerDisponibilidad([AliasAs("version")] string version)
        {
            // The version argument is ignored and every flag is false, so no unavailability page,
            // login block or error is reported for any version.
            var response = new ObtenerDisponibilidadServicioResponse()
            {
                MostrarPaginaNoDisponibilidad = false,
                MostrarTodasVersiones = false,
                BloqueoLogin = false,
                IsError = false,
                Rejected = false,
            };

            await base.PreExecute();
            return await Task.FromResult(response);
        }
    }
}
