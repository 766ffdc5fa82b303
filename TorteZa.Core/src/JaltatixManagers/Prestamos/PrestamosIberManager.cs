/*
 * Drives the consumer-loan flow for the signed-in user: it reads the GDPR state and stops early
 * when the required consents or objection marks are missing, then loads a cached scoring that
 * lists amount tranches with their terms, rates and fees. From a tranche it builds the list of
 * terms to offer and the simulation requests, which go uncached to the loan service. Later calls
 * take a simulation id to start contracting, generate, download and register pre-contract and
 * contract documents, and finish the operation. The class keeps no fields: it resolves every
 * service from the MvvmCross IoC container on each call, and reads names from App.Usuario.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Opinator;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using TorteZa.Core.JaltatixManagers.Gdpr;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Contratacion;

namespace TorteZa.Core.JaltatixManagers.Prestamos
{
    /// <summary>
    /// Implements IPrestamosIberManager with no state of its own, so every public method can be
    /// called on its own, and the scoring calls rely on the cache service rather than on any field.
    /// </summary>
    public class PrestamosIberManager : IPrestamosIberManager
    {
        /// <summary>
        /// Both GDPR checks run before either throw. The consent check comes first, so when both
        /// fail the user sees the authorisation message, not the branch-office one.
        /// </summary>
        public async Task<ObtenerScoringResponse> ObtenerScoring()
        {
            // A null GDPR state makes both checks below return false, so the consent exception is
            // thrown.
            var estadoGdpr = await Mvx.IoCProvider.Resolve<IGdprManager>().ObtenerFormulario();
            var consentimientosOk = ComprobarConsentimientosGdprPrestamos(estadoGdpr);
            var marcasOk = ComprobarMarcasOposicionGdprPrestamos(estadoGdpr);

            if (!consentimientosOk)
            {
                throw new JaltatixBackendException(
                    new ApiGatewayErrorInfo
                    {
                        Message =
                            $"Antes de continuar necesitamos tu autorización para poder hacer uso de los datos personales, tras finalizar vuelve a elegir el producto que deseas contratar y podrás realizar la simulación. Puedes revisar esta configuración desde la sección de perfil.",
                        FriendlyMessage =
                            $"Antes de continuar necesitamos tu autorización para poder hacer uso de los datos personales, tras finalizar vuelve a elegir el producto que deseas contratar y podrás realizar la simulación. Puedes revisar esta configuración desde la sección de perfil."
                    });
            }
            
            if (!marcasOk)
            {
                throw new JaltatixBackendException(
                    new ApiGatewayErrorInfo
                    {
                        Message =
                            $"Para poder realizar este tipo de operaciones deberás dirigirte a tu oficina de confianza y nuestros especialistas te brindarán todos los pasos a seguir para tu contratación, te atenderemos encantados.",
                        FriendlyMessage =
                            $"Para poder realizar este tipo de operaciones deberás dirigirte a tu oficina de confianza y nuestros especialistas te brindarán todos los pasos a seguir para tu contratación, te atenderemos encantados."
                    });
            }
            // The scoring is only requested once both GDPR gates have passed. It is cached under
            // its own file name for Constants.CACHE_SHORTER, so GetPlazos and SimulacionPrestamo,
            // which call this method again, can reuse the stored response inside that window.
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();
            var data = await cacheService.GetDataCacheJaltatix<ObtenerScoringResponse>(
                        "prestamos_scoring.txt",
                        Constants.CACHE_SHORTER,
                        () => prestamoService.ObtenerScoring(new ObtenerScoringRequest()),
                        true);
            return data;
        }

        /// <summary>
        /// Same GDPR gate and messages as ObtenerScoring, but it fetches the deferred-movement
        /// scoring. GetPlazosAplazarMovimiento and GetSimulacion read their tranches from this one.
        /// </summary>
        public async Task<ObtenerScoringAplazarMovimientoResponse> ObtenerScoringAplazarMovimiento()
        {
            var estadoGdpr = await Mvx.IoCProvider.Resolve<IGdprManager>().ObtenerFormulario();
            var consentimientosOk = ComprobarConsentimientosGdprPrestamos(estadoGdpr);
            var marcasOk = ComprobarMarcasOposicionGdprPrestamos(estadoGdpr);

            if (!consentimientosOk)
            {
                throw new JaltatixBackendException(
                    new ApiGatewayErrorInfo
                    {
                        Message =
                            $"Antes de continuar necesitamos tu autorización para poder hacer uso de los datos personales, tras finalizar vuelve a elegir el producto que deseas contratar y podrás realizar la simulación. Puedes revisar esta configuración desde la sección de perfil.",
                        FriendlyMessage =
                            $"Antes de continuar necesitamos tu autorización para poder hacer uso de los datos personales, tras finalizar vuelve a elegir el producto que deseas contratar y podrás realizar la simulación. Puedes revisar esta configuración desde la sección de perfil."
                    });
            }
            
            if (!marcasOk)
            {
                throw new JaltatixBackendException(
                    new ApiGatewayErrorInfo
                    {
                        Message =
                            $"Para poder realizar este tipo de operaciones deberás dirigirte a tu oficina de confianza y nuestros especialistas te brindarán todos los pasos a seguir para tu contratación, te atenderemos encantados.",
                        FriendlyMessage =
                            $"Para poder realizar este tipo de operaciones deberás dirigirte a tu oficina de confianza y nuestros especialistas te brindarán todos los pasos a seguir para tu contratación, te atenderemos encantados."
                    });
            }
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();
            // A cache file name separate from the ordinary scoring keeps the two responses from
            // overwriting each other.
            var data = await cacheService.GetDataCacheJaltatix<ObtenerScoringAplazarMovimientoResponse>(
                        "prestamos_scoring_movimientos.txt",
                        Constants.CACHE_SHORTER,
                        () => prestamoService.ObtenerScoringAplazarMovimiento(),
                        true);
            return data;
        }

        /// <summary>
        /// Builds the terms in months offered for an amount within its tranche. Precondition:
        /// importe must fall inside one of the scoring tranches, because the tranche found is used
        /// without a null check.
        /// </summary>
        public async Task<List<int>> GetPlazos(double importe)
        {
            var scoring = await ObtenerScoring();
            var tramo = ObtenerTramo(importe, scoring);
            var listPlazos = new List<int>();
            // The counter moves inside the body, so the step can change as the term grows. The
            // maximum is included only when a step lands on it exactly.
            for (int plazo = tramo.DuracionMinima; plazo <= tramo.DuracionMaxima;)
            {
                int salto;
                // Steps are 3 months below 12, 6 from 12 up to 23, and 12 from 24. Example with
                // minimum 3 and maximum 36: candidates are 3, 6, 9, 12, 18, 24, 36.
                if (plazo < 12)
                    salto = 3;
                else if (plazo >= 12 && plazo < 24)
                    salto = 6;
                else
                    salto = 12;
                // Only the first candidate is checked for affordability. Once one term is in the
                // list, every later candidate is added without a check. Shorter terms whose
                // payment is above CuotaDisponible are skipped. When no candidate passes, the
                // result is empty. With a rate of zero or more, the payment falls as the term
                // grows, so later terms would also pass.
                if (listPlazos.Any() || ValidarPrimerPlazoImporteCuota(plazo, (double)tramo.TipoInteres, importe, (double)scoring.Cliente.CuotaDisponible))
                {
                    listPlazos.Add(plazo);
                }
                plazo += salto;
            }
            return listPlazos;
        }
        /// <summary>
        /// Same term stepping and first-term affordability rule as GetPlazos, but it uses the
        /// deferred-movement scoring and its tranches.
        /// </summary>
        public async Task<List<int>> GetPlazosAplazarMovimiento(double importe)
        {
            var scoring = await ObtenerScoringAplazarMovimiento();
            var tramo = ObtenerTramoAplazarMovimiento(importe, scoring);
            var listPlazos = new List<int>();
            for (int plazo = tramo.DuracionMinima; plazo <= tramo.DuracionMaxima;)
            {
                int salto;
                if (plazo < 12)
                    salto = 3;
                else if (plazo >= 12 && plazo < 24)
                    salto = 6;
                else
                    salto = 12;
                if (listPlazos.Any() || ValidarPrimerPlazoImporteCuota(plazo, (double)tramo.TipoInteres, importe, (double)scoring.Cliente.CuotaDisponible))
                {
                    listPlazos.Add(plazo);
                }
                plazo += salto;
            }
            return listPlazos;
        }
        /// <summary>
        /// Both tranche bounds are inclusive. If tranches overlap, the first one in list order
        /// wins. Returns null when no tranche contains the amount. The amount 1000 fits a tranche
        /// 1000–5000 and also one 500–1000, whichever comes first.
        /// </summary>
        public TramoDto ObtenerTramo(double importe, ObtenerScoringResponse scoring)
        {
            return scoring.Tramos.FirstOrDefault(tramo =>
                (double)tramo.ImporteDesde <= importe && importe <= (double)tramo.ImporteHasta);
        }
        /// <summary>
        /// Same inclusive-bounds, first-match lookup as ObtenerTramo, applied to the
        /// deferred-movement scoring.
        /// </summary>
        public TramoDto ObtenerTramoAplazarMovimiento(double importe, ObtenerScoringAplazarMovimientoResponse scoring)
        {
            return scoring.Tramos.FirstOrDefault(tramo =>
                (double)tramo.ImporteDesde <= importe && importe <= (double)tramo.ImporteHasta);
        }
        /// <summary>
        /// Simulates with the deferred-movement scoring and returns only the variant without
        /// insurance.
        /// </summary>
        public async Task<ResultadoSimulacionItemViewModel> GetSimulacion(double importe, int plazo)
        {
            var scoring = await ObtenerScoringAplazarMovimiento();
            var tramo = ObtenerTramoAplazarMovimiento(importe, scoring);
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();
            // Convert.ToDecimal throws OverflowException for NaN, infinity or values beyond the
            // decimal range. The decimal is needed to compare with the claim-fee bounds and to
            // build the request.
            var importeDecimal = Convert.ToDecimal(importe);
            // The claim fee is taken from the tranche's own list, with inclusive bounds on the
            // amount. When no entry matches, the request carries null for ComisionReclamacion.
            var comisionReclamacion = tramo.ComisionReclamacion.FirstOrDefault(c =>
                c.ImporteDesde <= importeDecimal && importeDecimal <= c.ImporteHasta);
            // Every fee and rate comes from the selected tranche, so the request matches the
            // conditions the scoring offered for this amount. Only the amount and term come from
            // the caller.
            var request = new SimularPrestamoRequest
            {
                Importe = importeDecimal,
                Plazo = plazo,
                ClaveProducto = tramo.ClaveProducto,
                AmpliacionClaveProducto = tramo.AmpliacionClaveProducto,
                ComisionAmortizacion = tramo.ComisionAmortizacion,
                ComisionApertura = tramo.ComisionApertura,
                ComisionCancelacion = tramo.ComisionCancelacion,
                ComisionReclamacion = comisionReclamacion,
                TipoInteres = tramo.TipoInteres,
                TipoInteresDemora = tramo.TipoInteresDemora,
                NombreCreador = App.Usuario.Nombre,
                NombreOrdenante = App.Usuario.NombreCompleto
            };
            // Simulations always bypass the cache, so each call reaches the service again.
            var simulacion = await cacheService.GetDataNoCache(() => prestamoService.SimularPrestamo(request));

            // Only the no-insurance error is checked here. It becomes a BackendException with
            // number -1 that carries the service's own message, while the with-insurance result is
            // ignored.
            if (simulacion.ErrorSinSeguro)
            {
                throw new BackendException(new BackendResult
                {
                    Numero = -1,
                    Descripcion = simulacion.MensajeErrorSinSeguro
                });
            }
            
            return new ResultadoSimulacionItemViewModel(simulacion.SimulacionSinSeguro, tramo);
        }

        /// <summary>
        /// Simulates with the ordinary scoring and returns both variants the service produced.
        /// Failures do not throw: a variant that reports an error or comes back null is left out.
        /// </summary>
        public async Task<List<ResultadoSimulacionItemViewModel>> SimulacionPrestamo(double importe, int plazo)
        {
            var scoring = await ObtenerScoring();
            var tramo = ObtenerTramo(importe, scoring);

            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();
            var importeDecimal = Convert.ToDecimal(importe);
            var comisionReclamacion = tramo.ComisionReclamacion.FirstOrDefault(c =>
                c.ImporteDesde <= importeDecimal && importeDecimal <= c.ImporteHasta);
            var request = new SimularPrestamoRequest
            {
                Importe = importeDecimal,
                Plazo = plazo,
                ClaveProducto = tramo.ClaveProducto,
                AmpliacionClaveProducto = tramo.AmpliacionClaveProducto,
                ComisionAmortizacion = tramo.ComisionAmortizacion,
                ComisionApertura = tramo.ComisionApertura,
                ComisionCancelacion = tramo.ComisionCancelacion,
                ComisionReclamacion = comisionReclamacion,
                TipoInteres = tramo.TipoInteres,
                TipoInteresDemora = tramo.TipoInteresDemora,
                NombreCreador = App.Usuario.Nombre,
                NombreOrdenante = App.Usuario.NombreCompleto
            };
            var simulacion = await cacheService.GetDataNoCache(() => prestamoService.SimularPrestamo(request));

            // Order is fixed: the with-insurance result comes first and the no-insurance one
            // second. A list of length 0, 1 or 2 is possible, and an empty list means both
            // variants failed.
            var retorno = new List<ResultadoSimulacionItemViewModel>();
            if (!simulacion.ErrorConSeguro && simulacion.SimulacionConSeguro != null)
            {
                retorno.Add(new ResultadoSimulacionItemViewModel(simulacion.SimulacionConSeguro, tramo));
            }

            if (!simulacion.ErrorSinSeguro && simulacion.SimulacionSinSeguro != null)
            {
                retorno.Add(new ResultadoSimulacionItemViewModel(simulacion.SimulacionSinSeguro, tramo));
            }

            return retorno;
        }

        /// <summary>
        /// Starts contracting for a simulation id, sending the user's first name as creator and
        /// full name as ordering party, and wraps the service response in OperacionFirmaIniciar for
        /// the signing flow.
        /// </summary>
        public async Task<OperacionFirmaIniciar> IniciarContratacion(string idSimulacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();
            var request = new IniciarPrestamoRequest
            {
                IdSimulacion = idSimulacion,
                NombreCreador = App.Usuario.Nombre,
                NombreOrdenante = App.Usuario.NombreCompleto
            };
            var iniciar = await cacheService.GetDataNoCacheJaltatix(() => prestamoService.IniciarPrestamo(request));
            return new OperacionFirmaIniciar(iniciar);
        }

        /// <summary>
        /// Asks the service to generate the pre-contract documents, with or without insurance. A
        /// response flagged ErrorGeneracionPrecontrato becomes a plain Exception with a fixed
        /// message, and nothing is returned on success.
        /// </summary>
        public async Task GenerarPrecontrato(string idSimulacion, bool isConSeguro = false)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();
            var request = new GenerarDocumentacionPrecontractualRequest()
            {
                IdSimulacion = idSimulacion,
                NombreOrdenante = App.Usuario.NombreCompleto,
                ConSeguro = isConSeguro
            };

            var generar =
                await cacheService.GetDataNoCacheJaltatix(() => prestamoService.GenerarDocumentacionPrecontractual(request));

            if (generar.ErrorGeneracionPrecontrato)
            {
                throw new Exception("Error generando el precontrato");
            }
        }

        /// <summary>
        /// Downloads the loan pre-contract and saves it with IFileService, returning the saved
        /// path. A null response returns an empty string.
        /// </summary>
        public async Task<string> DescargarPrecontrato(string idSimulacion)
        {
            string filepath = string.Empty;
            try
            {
                var cacheSrv = Mvx.IoCProvider.Resolve<ICacheService>();
                var fileService = Mvx.IoCProvider.Resolve<IFileService>();

                var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();
                
                //No cacheamos el precontrato. Cada vez que se pulsa el botón se genera y descarga un precontrato
                DescargarPrecontractualPrestamoResponse response = await cacheSrv.GetDataNoCacheJaltatix(() =>  prestamoService.DescargarPrecontractualPrestamo(idSimulacion));

                if (response != null)
                {
                    filepath = fileService.SaveDocument(response.Data, response.FileName);
                }
            }
            catch
            {
                throw new ConnTalvotixException(ConnStatus.GenericError);
            }

            return filepath;
        }
        
        /// <summary>
        /// Same download-and-save pattern as DescargarPrecontrato, for the insurance pre-contract.
        /// The result is not cached, a null response returns an empty path, and any failure becomes
        /// GenericError.
        /// </summary>
        public async Task<string> DescargarPrecontratoSeguro(string idSimulacion)
        {
            string filepath = string.Empty;
            try
            {
                var cacheSrv = Mvx.IoCProvider.Resolve<ICacheService>();
                var fileService = Mvx.IoCProvider.Resolve<IFileService>();

                var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();

                DescargarPrecontractualSeguroResponse response = await cacheSrv.GetDataNoCacheJaltatix(() =>  prestamoService.DescargarPrecontractualSeguro(idSimulacion));

                if (response != null)
                {
                    filepath = fileService.SaveDocument(response.Data, response.FileName);
                }
            }
            catch
            {
                throw new ConnTalvotixException(ConnStatus.GenericError);
            }

            return filepath;
        }
        
        /// <summary>
        /// Same pattern for the insurance draft document, returning the saved file path or an empty
        /// string.
        /// </summary>
        public async Task<string> DescargarBorradorSeguro(string idSimulacion)
        {
            string filepath = string.Empty;
            try
            {
                var cacheSrv = Mvx.IoCProvider.Resolve<ICacheService>();
                var fileService = Mvx.IoCProvider.Resolve<IFileService>();

                var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();
                
                DescargarBorradorSeguroResponse response = await cacheSrv.GetDataNoCacheJaltatix(() =>  prestamoService.DescargarBorradorSeguro(idSimulacion));

                if (response != null)
                {
                    filepath = fileService.SaveDocument(response.Data, response.FileName);
                }
            }
            catch (Exception)
            {
                throw new ConnTalvotixException(ConnStatus.GenericError);
            }

            return filepath;
        }

        /// <summary>
        /// Records that the pre-contract was read, with or without insurance. The service response
        /// is awaited only so that failures propagate, and it is discarded.
        /// </summary>
        public async Task RegistrarPrecontratoLeido(string idSimulacion, bool tieneSeguro)
        {
            var cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();
            var data = new RegistrarFirmaPrecontratoPrestamoRequest
            {
                IdSimulacion = idSimulacion,
                TieneSeguro = tieneSeguro
            };
            await cache.GetDataNoCacheJaltatix(() => prestamoService.RegistrarFirmaPrecontratoPrestamo(data));
        }

        /// <summary>
        /// Same download-and-save pattern for the loan contract itself, returning the local path or
        /// an empty string.
        /// </summary>
        public async Task<string> DescargarContrato(string idSimulacion)
        {
            string filepath = string.Empty;
            try
            {
                var cacheSrv = Mvx.IoCProvider.Resolve<ICacheService>();
                var fileService = Mvx.IoCProvider.Resolve<IFileService>();

                var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();
                
                DescargarContractualPrestamoResponse response = await cacheSrv.GetDataNoCacheJaltatix(() => prestamoService.DescargarContractualPrestamo(idSimulacion));

                if (response != null)
                {
                    filepath = fileService.SaveDocument(response.Data, response.FileName);
                }
            }
            catch
            {
                throw new ConnTalvotixException(ConnStatus.GenericError);
            }

            return filepath;
        }
        /// <summary>
        /// Same pattern for the insurance contract. Every error becomes ConnTalvotixException with
        /// GenericError.
        /// </summary>
        public async Task<string> DescargarContratoSeguro(string idSimulacion)
        {
            string filepath = string.Empty;
            try
            {
                var cacheSrv = Mvx.IoCProvider.Resolve<ICacheService>();
                var fileService = Mvx.IoCProvider.Resolve<IFileService>();

                var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();

                DescargarContractualSeguroResponse response = await cacheSrv.GetDataNoCacheJaltatix(() => prestamoService.DescargarContractualSeguro(idSimulacion));

                if (response != null)
                {
                    filepath = fileService.SaveDocument(response.Data, response.FileName);
                }
            }
            catch
            {
                throw new ConnTalvotixException(ConnStatus.GenericError);
            }

            return filepath;
        }
        
        /// <summary>
        /// Converts the signing data into the service request through ToServiceRequest and returns
        /// the service response as is, without caching.
        /// </summary>
        public async Task<FinalizarPrestamoResponse> FinalizarOperacion(OperacionFirmaFinalizar firmaFinalizar)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            
            var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();

            var request = firmaFinalizar.ToServiceRequest();

            var finalizar = await cacheService.GetDataNoCacheJaltatix(() => prestamoService.FinalizarPrestamo(request));

            return finalizar;
        }

        /// <summary>
        /// Checks whether the fixed monthly payment for this term fits within the client's
        /// available payment. The comparison includes equality, so a payment equal to
        /// cuotaDisponible passes.
        /// </summary>
        private bool ValidarPrimerPlazoImporteCuota(int plazo, double tipoInteres, double importe, double cuotaDisponible)
        {
            // With tipoInteres 0 the monthly rate is 0, so the payment is the amount split evenly
            // over the term.
            var interesMensual = tipoInteres / 1200;
            // Annuity payment: the amount divided by the present-value factor. Example: importe
            // 1000, tipoInteres 12, plazo 12 gives 1.01^-12 ≈ 0.88745, a factor of ≈ 11.255 and a
            // payment of ≈ 88.85, which passes when cuotaDisponible is 90.
            var cuotaTeorica = interesMensual == 0
                ? importe / plazo
                : importe / ((1 - Math.Pow(1 + interesMensual, plazo * -1)) / interesMensual);
            return cuotaTeorica <= cuotaDisponible;
        }

        /// <summary>
        /// Delegates to the survey manager with the loan survey type and returns its result
        /// unchanged.
        /// </summary>
        public async Task<string> GetOpinatorUrl()
        {
            return await Mvx.IoCProvider.Resolve<IEncuestasManager>().ObtenerEncuestaOpinator(TipoEncuestaOpinator.Prestamos);
        }

        /// <summary>
        /// Returns true only when the GDPR state and its consents are present and both advertising
        /// consents are Consiente. A null state or null consents returns false, so the caller
        /// shows the authorisation message.
        /// </summary>
        private bool ComprobarConsentimientosGdprPrestamos(GdprObtenerEstadoResponse estadogdpr)
        {
            return estadogdpr != null && estadogdpr.Consentimientos != null 
                                      && (estadogdpr.Consentimientos.RecibirPublicidadTalvotix == GdprEstadoConsentimiento.Consiente 
                                          && estadogdpr.Consentimientos.RecibirPublicidadOtrasEmpresas == GdprEstadoConsentimiento.Consiente);
        }
        
        /// <summary>
        /// Returns true only when the objection marks are present and neither Perfilado nor
        /// TratamientoAutomatico equals SiPuede. A null state, null marks, or either mark equal to
        /// SiPuede returns false, and the caller then shows the branch-office message.
        /// </summary>
        private bool ComprobarMarcasOposicionGdprPrestamos(GdprObtenerEstadoResponse estadogdpr)
        {
            return estadogdpr != null && estadogdpr.MarcaOposicion != null 
                                      && ((estadogdpr.MarcaOposicion.Perfilado != GdprMarcaOposicionEnum.SiPuede) && (estadogdpr.MarcaOposicion.TratamientoAutomatico != GdprMarcaOposicionEnum.SiPuede));
        }


        /// <summary>
        /// Queries the status of an existing loan through the amortisation service rather than the
        /// loan service. It sends only the loan id, and the result is never cached.
        /// </summary>
        public async Task<ConsultaSituacionPrestamoResponse> ConsultaSituacionPrestamo(string idPrestamo)
        {
            var _amortizacionService = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            
            var request = new ConsultaSituacionPrestamoRequest()
            {
                Prestamo = idPrestamo
            };
            var data = await cacheService.GetDataNoCacheJaltatix(() => _amortizacionService.ConsultaSituacionPrestamo(request));

            return data;
        }
    }
}
