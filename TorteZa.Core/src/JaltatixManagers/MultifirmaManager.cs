/*
 * Routes multi-signature operations between remote services and screens. Seven thin methods start,
 * finish, count, fetch filters for, list and delete operations. Each wraps one IMultifirmasService
 * call in a lambda and hands it to ICacheService.GetDataNoCacheJaltatix. The remaining methods act
 * on a single FirmasPendientesItemViewModel and are all keyed on the same exact TipoOperacion
 * strings: two choose an info screen or a signing-detail screen, one fetches the current state
 * from the manager for that type, and one decides whether that state string is painted red. A last
 * method decides whether the expiry date is painted red. No fields are kept and every dependency
 * is resolved from Mvx.IoCProvider inside the call that needs it, so the methods can be called in
 * any order.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using MvvmCross;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PostFinanciacion;
using TorteZa.Core.JaltatixManagers.CuentasFinanciacion.PostFinanciacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PreFinanciacion;
using TorteZa.Core.JaltatixManagers.CuentasFinanciacion.PreFinanciacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.CertificadoSaldoEmpresasAuditoria;
using TorteZa.Core.JaltatixManagers.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ChequesPagares;
using TorteZa.Core.JaltatixManagers.ChequesPagares;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.Consultas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Ficheros;
using TorteZa.Core.JaltatixManagers.Ficheros;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.SeguridadSocial;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AEAT;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AnulacionTasasTributosRecibos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex;
using TorteZa.Core.JaltatixManagers.ConsultaComex;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.Devoluciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses;
using TorteZa.Core.JaltatixManagers.Domiciliaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.ConfigurarAutorizacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Recibos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Factoring;
using TorteZa.Core.JaltatixManagers.Factoring;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores;
using TorteZa.Core.JaltatixManagers.Confirming;
using EstadoOperacionTarjeta = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion.EstadoOperacionTarjeta;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Implements IMultifirmaManager with no constructor and no fields, so an instance carries
    /// nothing from one call to the next. Every collaborator, from IMultifirmasService to the
    /// per-product managers, is looked up in Mvx.IoCProvider when a method runs. Each call
    /// therefore uses whatever the container returns at that moment, and a missing registration
    /// only shows up when the method that needs it is called.
    /// </summary>
    public class MultifirmaManager : IMultifirmaManager
    {
        /// <summary>
        /// Each service call is resolved per invocation and goes through GetDataNoCacheJaltatix,
        /// so results here are always fetched fresh and never served from the cache service.
        /// </summary>
        public async Task<FinalizarOperacionMultifirmasV2Response> FinalizarOperacionMultifirmas(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request)
        {
            // The service is resolved outside the lambda and captured by it. A failed resolution
            // therefore throws here, before GetDataNoCacheJaltatix is reached, and the lambda
            // itself only issues the request.
            var _multifirmasService = Mvx.IoCProvider.Resolve<IMultifirmasService>();
            // The lambda is passed without being invoked, so FinalizarOperacionMultifirmasV2 runs
            // only when GetDataNoCacheJaltatix calls it. Whatever that yields is awaited and
            // returned unchanged. The request object travels through as given, and nothing here
            // checks it for null or reads its content.
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _multifirmasService.FinalizarOperacionMultifirmasV2(request));
        }

        /// <summary>
        /// Same resolve, wrap and await shape as FinalizarOperacionMultifirmas. The request is
        /// captured by the lambda and reaches IniciarOperacionMultifirmas untouched; no field of it
        /// is read or validated in this class.
        /// </summary>
        public async Task<IniciarOperacionMultifirmasResponse> IniciarOperacionMultifirmas(IniciarOperacionMultifirmasRequest request)
        {
            var _multifirmasService = Mvx.IoCProvider.Resolve<IMultifirmasService>();

            // The response type is taken directly from the service method, so this wrapper adds no
            // mapping between what the service returns and what the caller receives.
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _multifirmasService.IniciarOperacionMultifirmas(request));
        }

        /// <summary>
        /// Takes a request and returns the service's counters response. Nothing is stored, so two
        /// calls build two lambdas and make two separate passes through GetDataNoCacheJaltatix.
        /// </summary>
        public async Task<GetContadoresResponse> GetContadores(GetContadoresRequest request)
        {
            var _multifirmasService = Mvx.IoCProvider.Resolve<IMultifirmasService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _multifirmasService.GetContadores(request));
        }

        /// <summary>
        /// No argument reaches the service from here, since GetFiltrosUsuario is invoked with an
        /// empty argument list. Which filters come back depends only on what the service returns.
        /// </summary>
        public async Task<GetFiltrosUsuarioResponse> GetFiltrosUsuario()
        {
            var _multifirmasService = Mvx.IoCProvider.Resolve<IMultifirmasService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _multifirmasService.GetFiltrosUsuario());
        }

        /// <summary>
        /// Like GetFiltrosUsuario, this sends no request object, so no paging or filter values can
        /// be passed from this method to narrow the pending list.
        /// </summary>
        public async Task<GetOperacionesPendientesResponse> GetOperacionesPendientesMultifirma()
        {
            var _multifirmasService = Mvx.IoCProvider.Resolve<IMultifirmasService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _multifirmasService.GetOperacionesPendientesMultifirma());
        }

        /// <summary>
        /// Signed operations, unlike pending ones, are requested with a
        /// GetOperacionesFirmadasRequest. It is captured by the lambda and passed on unchanged.
        /// </summary>
        public async Task<GetOperacionesFirmadasResponse> GetOperacionesFirmadasMultifirma(GetOperacionesFirmadasRequest request)
        {
            var _multifirmasService = Mvx.IoCProvider.Resolve<IMultifirmasService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _multifirmasService.GetOperacionesFirmadasMultifirma(request));
        }

        /// <summary>
        /// The operation id travels alongside the request rather than inside it.
        /// </summary>
        public async Task<BorrarOperacionMultifirmaResponse> BorrarOperacionMultifirma(BorrarOperacionMultifirmaRequest request, Guid idOperacion)
        {
            // The service is resolved before the lambda is built, so both request and idOperacion
            // are closed over. They reach BorrarOperacionMultifirma in the same order as this
            // method's parameters.
            var _multifirmasService = Mvx.IoCProvider.Resolve<IMultifirmasService>();
            // As in the other forwarding methods, the response is returned exactly as the cache
            // service yields it. This class adds no handling of its own for a null or failed
            // response.
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _multifirmasService.BorrarOperacionMultifirma(request, idOperacion));
        }

        /// <summary>
        /// Opens the info screen for an operation. The same TipoOperacion groups appear in
        /// NavigateToFirmaIndividual, ObtenerEstadoOperacionFirmada and
        /// EsEstadoOperacionFirmadaRojo, so a new type must be added to all four places to be
        /// routed, queried and coloured consistently. Unknown types go to the default info screen.
        /// A null item does nothing and records no audit event.
        /// </summary>
        public async Task NavigateToMasInfo(FirmasPendientesItemViewModel _firmaPendiente, bool EsOperacionFirmada)
        {
            // Both service lookups sit inside this check. A null item therefore costs no container
            // resolution, and the method completes with nothing done.
            if (_firmaPendiente != null)
            {
                // The audit manager is needed only for the single RegistrarEvento call below. Like
                // every other dependency in this class, it is resolved on each call.
                var _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
                // All navigation in this method goes through IMvxNavigationServiceCustom. Every
                // case, default included, awaits exactly one Navigate call on it.
                var _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
                // The audit event is recorded before navigating. Exceptions from it are only
                // logged, so a failure there does not block navigation.
                await _eventoManager.RegistrarEvento(EventoAuditoriaEnum.VerMasDetalleFirmaPendiente).LogExceptions();
                // Case labels are exact, case-sensitive strings. Both the DIG_ and MOV_ prefixes
                // must be listed, since each label matches only its own prefix.
                switch (_firmaPendiente.TipoOperacion)
                {
                    // Card financing and its cancellation share this info screen. They are only
                    // told apart in ObtenerEstadoOperacionFirmada, which calls
                    // GetDetalleFinanciacion for the first pair and GetDetalleCancelarFinanciacion
                    // for the second.
                    case "DIG_Tarjeta_Financiacion":
                    case "MOV_Tarjeta_Financiacion":
                    case "DIG_Tarjeta_Cancelar_Financiacion":
                    case "MOV_Tarjeta_Cancelar_Financiacion":
                        // Each branch awaits Navigate with a freshly built args object holding the
                        // same two values, FirmaPendiente and EsOperacionFirmada. Only the view
                        // model type and its args type change from case to case, so a new case
                        // follows this shape with its own pair of types.
                        await _navigationService.Navigate<MultiFirmaFinanciacionTarjetasInfoViewModel, MultiFirmaFinanciacionTarjetasInfoViewModelArgs>(new MultiFirmaFinanciacionTarjetasInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        // Each break leaves the switch only after the awaited navigation has
                        // completed. The task returned by NavigateToMasInfo therefore finishes
                        // after the target screen's Navigate task does.
                        break;
                    // The order of labels inside a group has no effect. Switch labels are distinct
                    // whole strings, so "MOV_Transferencia_Sepa_Anular" cannot collide with
                    // "MOV_Transferencia_Sepa" in the group below.
                    case "MOV_Transferencia_Sepa_Anular":
                    case "DIG_Transferencia_Sepa_Anular":
                        await _navigationService.Navigate<MultiFirmaAnulacionTransferenciasInfoViewModel, MultiFirmaAnulacionTransferenciasInfoViewModelArgs>(new MultiFirmaAnulacionTransferenciasInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Four transfer kinds, each with both prefixes, give the eight labels here,
                    // and all of them open one screen. The cancellation variants above stay
                    // separate because their exact strings differ.
                    case "MOV_Transferencia_Sepa":
                    case "DIG_Transferencia_Sepa":
                    case "MOV_Transferencia_Omf":
                    case "DIG_Transferencia_Omf":
                    case "MOV_Transferencia_Inmediata":
                    case "DIG_Transferencia_Inmediata":
                    case "MOV_Transferencia_Internacional":
                    case "DIG_Transferencia_Internacional":
                        // Ordinary transfers share this screen whatever their kind. The kind still
                        // travels inside the FirmaPendiente item carried by the args.
                        await _navigationService.Navigate<MultiFirmaTransferenciasInfoViewModel, MultiFirmaTransferenciasInfoViewModelArgs>(new MultiFirmaTransferenciasInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;

                    // Creating, cancelling and changing a periodic order all open the same
                    // periodic-transfer info screen. The six labels are three actions, each with
                    // both prefixes.
                    case "DIG_AltaOrdenPeriodica":
                    case "MOV_AltaOrdenPeriodica":
                    case "DIG_BajaOrdenPeriodica":
                    case "MOV_BajaOrdenPeriodica":
                    case "DIG_ModificacionOrdenPeriodica":
                    case "MOV_ModificacionOrdenPeriodica":
                        await _navigationService.Navigate<MultiFirmaTransferenciasPeriodicasInfoViewModel, MultiFirmaTransferenciasPeriodicasInfoViewModelArgs>(new MultiFirmaTransferenciasPeriodicasInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Pre- and post-financing share one info screen here.
                    // ObtenerEstadoOperacionFirmada, however, resolves a separate manager for each
                    // and reads Movimiento for one and PreFinanciacion for the other.
                    case "DIG_PostFinanciacion":
                    case "MOV_PostFinanciacion":
                    case "DIG_PreFinanciacion":
                    case "MOV_PreFinanciacion":
                        await _navigationService.Navigate<MultiFirmaPrePostFinanciacionInfoViewModel, MultiFirmaPrePostFinanciacionInfoViewModelArgs>(new MultiFirmaPrePostFinanciacionInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Plain account certificates get their own screen. Labels compare whole
                    // strings, so "DIG_CertificadoCuentaAuditorias" never falls into this case
                    // even though it starts with "DIG_CertificadoCuenta".
                    case "DIG_CertificadoCuenta":
                    case "MOV_CertificadoCuenta":
                        await _navigationService.Navigate<MultiFirmaSolicitudCertificadosInfoViewModel, MultiFirmaSolicitudCertificadosInfoViewModelArgs>(new MultiFirmaSolicitudCertificadosInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // The audit variant has its own screen here. In EsFechaCaducidadRoja it shares
                    // the wider three-day expiry window with plain certificates.
                    case "DIG_CertificadoCuentaAuditorias":
                    case "MOV_CertificadoCuentaAuditorias":
                        await _navigationService.Navigate<MultiFirmaSolicitudCertificadosCuentaAuditoriaInfoViewModel, MultiFirmaSolicitudCertificadosCuentaAuditoriaInfoViewModelArgs>(new MultiFirmaSolicitudCertificadosCuentaAuditoriaInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Only the exact strings "DIG_Traspaso" and "MOV_Traspaso" land here. Card
                    // transfers, whose labels start with "DIG_Traspaso_" or "MOV_Traspaso_", are
                    // separate labels further down.
                    case "DIG_Traspaso":
                    case "MOV_Traspaso":
                        await _navigationService.Navigate<MultiFirmaCuentasTraspasoACuentaInfoViewModel, MultiFirmaCuentasTraspasoACuentaInfoViewModelArgs>(new MultiFirmaCuentasTraspasoACuentaInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    case "DIG_Cheques_Pagares":
                    case "MOV_Cheques_Pagares":
                        await _navigationService.Navigate<MultiFirmaChequesPagaresInfoViewModel, MultiFirmaChequesPagaresInfoViewModelArgs>(new MultiFirmaChequesPagaresInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Sixteen labels: eight card-transfer directions, each with both prefixes.
                    // They share the card-transfer info screen, and in the state lookup they share
                    // one detail call.
                    case "DIG_Traspaso_Credito_Prepago_D":
                    case "MOV_Traspaso_Credito_Prepago_D":
                    case "DIG_Traspaso_Prepago_Credito_D":
                    case "MOV_Traspaso_Prepago_Credito_D":
                    case "DIG_Traspaso_Credito_Cuenta":
                    case "MOV_Traspaso_Credito_Cuenta":
                    case "DIG_Traspaso_Prepago_Cuenta":
                    case "MOV_Traspaso_Prepago_Cuenta":
                    case "DIG_Traspaso_Cuenta_Credito":
                    case "MOV_Traspaso_Cuenta_Credito":
                    case "DIG_Traspaso_Cuenta_Prepago":
                    case "MOV_Traspaso_Cuenta_Prepago":
                    case "DIG_Traspaso_Credito_Prepago_A":
                    case "MOV_Traspaso_Credito_Prepago_A":
                    case "DIG_Traspaso_Prepago_Credito_A":
                    case "MOV_Traspaso_Prepago_Credito_A":
                        await _navigationService.Navigate<MultiFirmaTraspasosTarjetasInfoViewModel, MultiFirmaTraspasosTarjetasInfoViewModelArgs>(new MultiFirmaTraspasosTarjetasInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Mobile top-up has its own screen. Its two labels appear in the same form in
                    // the other three type-keyed methods.
                    case "DIG_Recarga_Agenda_Movil":
                    case "MOV_Recarga_Agenda_Movil":
                        await _navigationService.Navigate<MultiFirmaRecargaMovilInfoViewModel, MultiFirmaRecargaMovilInfoViewModelArgs>(new MultiFirmaRecargaMovilInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Not every file code has both prefixes: 06701 appears only with DIG_. A
                    // MOV_Fichero_06701 would land on the default screen.
                    case "DIG_Fichero_01901":
                    case "MOV_Fichero_01901":
                    case "DIG_Fichero_01914":
                    case "MOV_Fichero_01914":
                    case "DIG_Fichero_01944":
                    case "MOV_Fichero_01944":
                    case "DIG_Fichero_03404":
                    case "DIG_Fichero_34105":
                    case "DIG_Fichero_34107":
                    case "MOV_Fichero_03404":
                    case "MOV_Fichero_34105":
                    case "MOV_Fichero_34107":
                    case "DIG_Fichero_03401":
                    case "DIG_Fichero_34104":
                    case "MOV_Fichero_03401":
                    case "MOV_Fichero_34104":
                    case "DIG_Fichero_03405":
                    case "MOV_Fichero_03405":
                    case "DIG_Fichero_03406":
                    case "MOV_Fichero_03406":
                    case "DIG_Fichero_03409":
                    case "MOV_Fichero_03409":
                    case "DIG_Fichero_05609":
                    case "MOV_Fichero_05609":
                    case "DIG_Fichero_05801":
                    case "MOV_Fichero_05801":
                    case "DIG_Fichero_05814":
                    case "MOV_Fichero_05814":
                    case "DIG_Fichero_05844":
                    case "MOV_Fichero_05844":
                    case "DIG_Fichero_06801":
                    case "MOV_Fichero_06801":
                    case "DIG_Fichero_34108":
                    case "MOV_Fichero_34108":
                    case "DIG_Fichero_34113":
                    case "MOV_Fichero_34113":
                    case "DIG_Fichero_34114":
                    case "MOV_Fichero_34114":
                    case "DIG_Fichero_F0200":
                    case "MOV_Fichero_F0200":
                    case "DIG_Fichero_F0201":
                    case "MOV_Fichero_F0201":
                    case "DIG_Fichero_F0204":
                    case "MOV_Fichero_F0204":
                    case "DIG_Fichero_F0208":
                    case "MOV_Fichero_F0208":
                    case "DIG_Fichero_06701":
                        // The 47 file labels above break down as 23 codes that have both prefixes
                        // plus the DIG-only 06701. The other three type-keyed methods list the
                        // same 47, which gives a quick count to check when comparing them.
                        await _navigationService.Navigate<MultiFirmaFicherosInfoViewModel, MultiFirmaFicherosInfoViewModelArgs>(new MultiFirmaFicherosInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // The confirming-orderer screens are written with their full
                    // ViewModels.Multifirma.Info qualifier. The plain type names used elsewhere in
                    // this switch resolve through the using directives.
                    case "DIG_Confirming_Financiacion":
                    case "MOV_Confirming_Financiacion":
                        await _navigationService.Navigate<ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesFinanciacionVencimientoInfoViewModel, ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesFinanciacionVencimientoInfoViewModelArgs>(new ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesFinanciacionVencimientoInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Financing, modifying, cancelling and amortizing a confirming financing each
                    // have their own info screen. Card financing is different: its financing and
                    // cancellation share one.
                    case "DIG_Confirming_Financiacion_Modificar":
                    case "MOV_Confirming_Financiacion_Modificar":
                        await _navigationService.Navigate<ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesModificacionFinanciacionInfoViewModel, ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesModificacionFinanciacionInfoViewModelArgs>(new ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesModificacionFinanciacionInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    case "DIG_Confirming_Cancelar_Financiacion":
                    case "MOV_Confirming_Cancelar_Financiacion":
                        await _navigationService.Navigate<ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesCancelacionFinanciacionInfoViewModel, ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesCancelacionFinanciacionInfoViewModelArgs>(new ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesCancelacionFinanciacionInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    case "DIG_Confirming_Amortizar_Financiacion":
                    case "MOV_Confirming_Amortizar_Financiacion":
                        await _navigationService.Navigate<ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesAmortizacionFinanciacionInfoViewModel, ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesAmortizacionFinanciacionInfoViewModelArgs>(new ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesAmortizacionFinanciacionInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Recompra is written without the ViewModels.Multifirma.Info qualifier used by
                    // its neighbours, so its view model type resolves through the using
                    // directives.
                    case "DIG_Confirming_Recompra":
                    case "MOV_Confirming_Recompra":
                        await _navigationService.Navigate<MultiFirmaConfirmingOrdenantesRecompraFacturasInfoViewModel, MultiFirmaConfirmingOrdenantesRecompraFacturasInfoViewModelArgs>(new MultiFirmaConfirmingOrdenantesRecompraFacturasInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Cancelling a repurchase has a screen separate from the repurchase itself.
                    // The two labels differ only by the "_Anulacion" suffix, and that suffix is
                    // enough to select a different case.
                    case "DIG_Confirming_Recompra_Anulacion":
                    case "MOV_Confirming_Recompra_Anulacion":
                        await _navigationService.Navigate<ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesAnulacionRecompraInfoViewModel, ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesAnulacionRecompraInfoViewModelArgs>(new ViewModels.Multifirma.Info.MultiFirmaConfirmingOrdenantesAnulacionRecompraInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // TTR, social security and AEAT payments share one screen, and their
                    // cancellations share another just below. The payment labels carry no accent,
                    // while the cancellation labels do.
                    case "DIG_PagoTTR":
                    case "MOV_PagoTTR":
                    case "DIG_PagoSS":
                    case "MOV_PagoSS":
                    case "DIG_PagoAEAT":
                    case "MOV_PagoAEAT":
                        await _navigationService.Navigate<MultiFirmaPagosImpuestosInfoViewModel, MultiFirmaPagosImpuestosInfoViewModelArgs>(new MultiFirmaPagosImpuestosInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // These labels contain an accented ó and must match the incoming type byte for
                    // byte.
                    case "DIG_AnulaciónAEAT":
                    // Six cancellation labels, three tax kinds with both prefixes, open the
                    // payment-cancellation screen.
                    case "MOV_AnulaciónAEAT":
                    case "DIG_AnulaciónTTR":
                    case "MOV_AnulaciónTTR":
                    case "DIG_AnulaciónSS":
                    case "MOV_AnulaciónSS":
                        await _navigationService.Navigate<ViewModels.Multifirma.Info.MultiFirmaAnulacionPagosInfoViewModel, ViewModels.Multifirma.Info.MultiFirmaAnulacionPagosInfoViewModelArgs>(new ViewModels.Multifirma.Info.MultiFirmaAnulacionPagosInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Partial and total loan amortizations share one screen. In the state lookup
                    // they call ConsultaDetalleAmortizacionParcialV2 and
                    // ConsultaDetalleAmortizacionTotalV2 respectively.
                    case "DIG_AmortizacionParcial":
                    case "MOV_AmortizacionParcial":
                    case "DIG_AmortizacionTotal":
                    case "MOV_AmortizacionTotal":
                        await _navigationService.Navigate<MultiFirmaPrestamosInfoViewModel, MultiFirmaPrestamosInfoViewModelArgs>(new MultiFirmaPrestamosInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Opening and modifying a CDI request share the Comex screen: two actions,
                    // each with both prefixes.
                    case "DIG_SolicitudAperturaCDI":
                    case "MOV_SolicitudAperturaCDI":
                    case "DIG_SolicitudModificacionCDI":
                    case "MOV_SolicitudModificacionCDI":
                        await _navigationService.Navigate<MultiFirmaComexInfoViewModel, MultiFirmaComexInfoViewModelArgs>(new MultiFirmaComexInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Receipt return, account change, cancellation and authorization set-up each
                    // get their own domiciliation screen. The eight receipt labels that follow
                    // them share a single screen.
                    case "DIG_Domiciliacion_Devolucion_Recibo":
                    case "MOV_Domiciliacion_Devolucion_Recibo":
                        await _navigationService.Navigate<MultiFirmaDevolucionReciboInfoViewModel, MultiFirmaDevolucionReciboInfoViewModelArgs>(new MultiFirmaDevolucionReciboInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    case "DIG_Domiciliaciones_Modificacion":
                    case "MOV_Domiciliaciones_Modificacion":
                        await _navigationService.Navigate<MultiFirmaCambiarCuentaCargoDomiciliacionInfoViewModel, MultiFirmaCambiarCuentaCargoDomiciliacionInfoViewModelArgs>(new MultiFirmaCambiarCuentaCargoDomiciliacionInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    case "DIG_Domiciliaciones_Cancelacion":
                    case "MOV_Domiciliaciones_Cancelacion":
                        await _navigationService.Navigate<MultiFirmaCancelarDomiciliacionInfoViewModel, MultiFirmaCancelarDomiciliacionInfoViewModelArgs>(new MultiFirmaCancelarDomiciliacionInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    case "DIG_Domiciliaciones_Autorizacion":
                    case "MOV_Domiciliaciones_Autorizacion":
                        await _navigationService.Navigate<MultiFirmaConfigurarAutorizacionB2BInfoViewModel, MultiFirmaConfigurarAutorizacionB2BInfoViewModelArgs>(new MultiFirmaConfigurarAutorizacionB2BInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // The four receipt actions Autorizacion, Anula_Autoriz, Rechazo and
                    // Anula_Rechazo share this screen. In the state lookup, each calls a different
                    // method of IDomiciliacionesRecibosManager.
                    case "DIG_Domiciliacion_Autorizacion_Recibo":
                    case "MOV_Domiciliacion_Autorizacion_Recibo":
                    case "DIG_Domiciliacion_Anula_Autoriz_Recibo":
                    case "MOV_Domiciliacion_Anula_Autoriz_Recibo":
                    case "DIG_Domiciliacion_Rechazo_Recibo":
                    case "MOV_Domiciliacion_Rechazo_Recibo":
                    case "DIG_Domiciliacion_Anula_Rechazo_Recibo":
                    case "MOV_Domiciliacion_Anula_Rechazo_Recibo":
                        await _navigationService.Navigate<MultiFirmaDomiciliacionReciboB2BInfoViewModel, MultiFirmaDomiciliacionReciboB2BInfoViewModelArgs>(new MultiFirmaDomiciliacionReciboB2BInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Disposicion and Anticipo share one factoring screen here.
                    // EsEstadoOperacionFirmadaRojo, however, tests each against its own enum.
                    case "DIG_Disposicion":
                    case "MOV_Disposicion":
                    case "DIG_Anticipo":
                    case "MOV_Anticipo":
                        await _navigationService.Navigate<MultiFirmaFactoringInfoViewModel, MultiFirmaFactoringInfoViewModelArgs>(new MultiFirmaFactoringInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Informar_Cuenta and Modificar_Cuenta share a screen.
                    // "Modificar_Cuenta_Facturas" is a longer, different string and is routed to
                    // its own case near the end.
                    case "DIG_Informar_Cuenta":
                    case "MOV_Informar_Cuenta":
                    case "DIG_Modificar_Cuenta":
                    case "MOV_Modificar_Cuenta":
                        await _navigationService.Navigate<MultiFirmaConfirmingProveedoresCuentaInfoViewModel, MultiFirmaConfirmingProveedoresCuentaInfoViewModelArgs>(new MultiFirmaConfirmingProveedoresCuentaInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Activating and deactivating the automatic advance are two cases with two
                    // screens. Their labels differ only in the Activar or Desactivar part.
                    case "DIG_Activar_Anticipo_Auto":
                    case "MOV_Activar_Anticipo_Auto":
                        await _navigationService.Navigate<MultiFirmaConfirmingProveedoresActivarAnticipoInfoViewModel, MultiFirmaConfirmingProveedoresActivarAnticipoInfoViewModelArgs>(new MultiFirmaConfirmingProveedoresActivarAnticipoInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    case "DIG_Desactivar_Anticipo_Auto":
                    case "MOV_Desactivar_Anticipo_Auto":
                        await _navigationService.Navigate<MultiFirmaConfirmingProveedoresDesactivarAnticipoInfoViewModel, MultiFirmaConfirmingProveedoresDesactivarAnticipoInfoViewModelArgs>(new MultiFirmaConfirmingProveedoresDesactivarAnticipoInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // The two confirming-supplier invoice screens, here and just below, use the
                    // ViewModels.Multifirma.Info qualifier, as the confirming-orderer screens do.
                    case "DIG_Anticipar_Lote_Facturas":
                    case "MOV_Anticipar_Lote_Facturas":
                        await _navigationService.Navigate<ViewModels.Multifirma.Info.MultiFirmaConfirmingProveedoresAnticiparFacturasInfoViewModel, ViewModels.Multifirma.Info.MultiFirmaConfirmingProveedoresAnticiparFacturasInfoViewModelArgs>(new ViewModels.Multifirma.Info.MultiFirmaConfirmingProveedoresAnticiparFacturasInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    case "DIG_Modificar_Cuenta_Facturas":
                    case "MOV_Modificar_Cuenta_Facturas":
                        await _navigationService.Navigate<ViewModels.Multifirma.Info.MultiFirmaConfirmingProveedoresModificarFacturasInfoViewModel, ViewModels.Multifirma.Info.MultiFirmaConfirmingProveedoresModificarFacturasInfoViewModelArgs>(new ViewModels.Multifirma.Info.MultiFirmaConfirmingProveedoresModificarFacturasInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                    // Any type not listed above, including a missing prefix variant, shows the
                    // generic info screen.
                    default:
                        // EsOperacionFirmada is passed here too, so unknown types still hand the
                        // generic screen the signed-or-pending flag alongside the item.
                        await _navigationService.Navigate<MultiFirmaDefaultInfoViewModel, MultiFirmaDefaultInfoViewModelArgs>(new MultiFirmaDefaultInfoViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente,
                            EsOperacionFirmada = EsOperacionFirmada
                        });
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the individual signing detail for an operation. The groups mirror
        /// NavigateToMasInfo. Unlike that method, this records no audit event and passes no
        /// EsOperacionFirmada flag. A null item does nothing.
        /// </summary>
        public async Task NavigateToFirmaIndividual(FirmasPendientesItemViewModel _firmaPendiente)
        {
            // As in NavigateToMasInfo, a null item returns a completed task with nothing resolved
            // or opened.
            if (_firmaPendiente != null)
            {
                // Only the navigation service is resolved, because this flow makes no
                // IEventoManager call.
                var _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();

                // The labels mirror NavigateToMasInfo case for case. A type added to one switch
                // but not the other opens a specific screen in one flow and the default screen in
                // the other.
                switch (_firmaPendiente.TipoOperacion)
                {
                    case "DIG_Tarjeta_Financiacion":
                    case "MOV_Tarjeta_Financiacion":
                    case "DIG_Tarjeta_Cancelar_Financiacion":
                    case "MOV_Tarjeta_Cancelar_Financiacion":
                        // Detail args carry only FirmaPendiente. Card financing and its
                        // cancellation share this detail screen, just as they share the info
                        // screen.
                        await _navigationService.Navigate<MultiFirmaIndividualFinanciacionTarjetasDetalleViewModel, MultiFirmaIndividualFinanciacionTarjetasDetalleViewModelArgs>(new MultiFirmaIndividualFinanciacionTarjetasDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "MOV_Transferencia_Sepa_Anular":
                    case "DIG_Transferencia_Sepa_Anular":
                        await _navigationService.Navigate<MultiFirmaIndividualAnulacionTransferenciasDetalleViewModel, MultiFirmaIndividualAnulacionTransferenciasDetalleViewModelArgs>(new MultiFirmaIndividualAnulacionTransferenciasDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "MOV_Transferencia_Sepa":
                    case "DIG_Transferencia_Sepa":
                    case "MOV_Transferencia_Omf":
                    case "DIG_Transferencia_Omf":
                    case "MOV_Transferencia_Inmediata":
                    case "DIG_Transferencia_Inmediata":
                    case "MOV_Transferencia_Internacional":
                    case "DIG_Transferencia_Internacional":
                        // Eight transfer labels, four kinds with both prefixes, share the transfer
                        // signing detail. Cancelled transfers, above, keep a detail screen of
                        // their own.
                        await _navigationService.Navigate<MultiFirmaIndividualTransferenciasDetalleViewModel, MultiFirmaIndividualTransferenciasDetalleViewModelArgs>(new MultiFirmaIndividualTransferenciasDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_AltaOrdenPeriodica":
                    case "MOV_AltaOrdenPeriodica":
                    case "DIG_BajaOrdenPeriodica":
                    case "MOV_BajaOrdenPeriodica":
                    case "DIG_ModificacionOrdenPeriodica":
                    case "MOV_ModificacionOrdenPeriodica":
                        // The three periodic-order actions share one detail screen, matching the
                        // grouping on the info side.
                        await _navigationService.Navigate<MultiFirmaIndividualTransferenciasPeriodicasDetalleViewModel, MultiFirmaIndividualTransferenciasPeriodicasDetalleViewModelArgs>(new MultiFirmaIndividualTransferenciasPeriodicasDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_PostFinanciacion":
                    case "MOV_PostFinanciacion":
                    case "DIG_PreFinanciacion":
                    case "MOV_PreFinanciacion":
                        // Pre- and post-financing share this detail screen, even though their
                        // states come from different managers.
                        await _navigationService.Navigate<MultiFirmaIndividualPrePostFinanciacionDetalleViewModel, MultiFirmaIndividualPrePostFinanciacionDetalleViewModelArgs>(new MultiFirmaIndividualPrePostFinanciacionDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_CertificadoCuenta":
                    case "MOV_CertificadoCuenta":
                        await _navigationService.Navigate<MultiFirmaIndividualSolicitudCertificadosDetalleViewModel, MultiFirmaIndividualSolicitudCertificadosDetalleViewModelArgs>(new MultiFirmaIndividualSolicitudCertificadosDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_CertificadoCuentaAuditorias":
                    case "MOV_CertificadoCuentaAuditorias":
                        // The audit certificate has a detail screen of its own, separate from the
                        // plain certificate detail just above.
                        await _navigationService.Navigate<MultiFirmaIndividualSolicitudCertificadosCuentaAuditoriaDetalleViewModel, MultiFirmaIndividualSolicitudCertificadosCuentaAuditoriaDetalleViewModelArgs>(new MultiFirmaIndividualSolicitudCertificadosCuentaAuditoriaDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Traspaso":
                    case "MOV_Traspaso":
                        await _navigationService.Navigate<MultiFirmaIndividualCuentasTraspasoACuentaDetalleViewModel, MultiFirmaIndividualCuentasTraspasoACuentaDetalleViewModelArgs>(new MultiFirmaIndividualCuentasTraspasoACuentaDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Cheques_Pagares":
                    case "MOV_Cheques_Pagares":
                        await _navigationService.Navigate<MultiFirmaIndividualChequesPagaresDetalleViewModel, MultiFirmaIndividualChequesPagaresDetalleViewModelArgs>(new MultiFirmaIndividualChequesPagaresDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Traspaso_Credito_Prepago_D":
                    case "MOV_Traspaso_Credito_Prepago_D":
                    case "DIG_Traspaso_Prepago_Credito_D":
                    case "MOV_Traspaso_Prepago_Credito_D":
                    case "DIG_Traspaso_Credito_Cuenta":
                    case "MOV_Traspaso_Credito_Cuenta":
                    case "DIG_Traspaso_Prepago_Cuenta":
                    case "MOV_Traspaso_Prepago_Cuenta":
                    case "DIG_Traspaso_Cuenta_Credito":
                    case "MOV_Traspaso_Cuenta_Credito":
                    case "DIG_Traspaso_Cuenta_Prepago":
                    case "MOV_Traspaso_Cuenta_Prepago":
                    case "DIG_Traspaso_Credito_Prepago_A":
                    case "MOV_Traspaso_Credito_Prepago_A":
                    case "DIG_Traspaso_Prepago_Credito_A":
                    case "MOV_Traspaso_Prepago_Credito_A":
                        // The sixteen card-transfer labels open one detail screen. The direction
                        // encoded in the label does not change which screen is opened.
                        await _navigationService.Navigate<MultiFirmaIndividualTraspasosTarjetasDetalleViewModel, MultiFirmaIndividualTraspasosTarjetasDetalleViewModelArgs>(new MultiFirmaIndividualTraspasosTarjetasDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Recarga_Agenda_Movil":
                    case "MOV_Recarga_Agenda_Movil":
                        await _navigationService.Navigate<MultiFirmaIndividualRecargaMovilDetalleViewModel, MultiFirmaIndividualRecargaMovilDetalleViewModelArgs>(new MultiFirmaIndividualRecargaMovilDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    // The same 47 file labels as in NavigateToMasInfo, in the same order,
                    // including the DIG-only 06701.
                    case "DIG_Fichero_01901":
                    case "MOV_Fichero_01901":
                    case "DIG_Fichero_01914":
                    case "MOV_Fichero_01914":
                    case "DIG_Fichero_01944":
                    case "MOV_Fichero_01944":
                    case "DIG_Fichero_03404":
                    case "DIG_Fichero_34105":
                    case "DIG_Fichero_34107":
                    case "MOV_Fichero_03404":
                    case "MOV_Fichero_34105":
                    case "MOV_Fichero_34107":
                    case "DIG_Fichero_03401":
                    case "DIG_Fichero_34104":
                    case "MOV_Fichero_03401":
                    case "MOV_Fichero_34104":
                    case "DIG_Fichero_03405":
                    case "MOV_Fichero_03405":
                    case "DIG_Fichero_03406":
                    case "MOV_Fichero_03406":
                    case "DIG_Fichero_03409":
                    case "MOV_Fichero_03409":
                    case "DIG_Fichero_05609":
                    case "MOV_Fichero_05609":
                    case "DIG_Fichero_05801":
                    case "MOV_Fichero_05801":
                    case "DIG_Fichero_05814":
                    case "MOV_Fichero_05814":
                    case "DIG_Fichero_05844":
                    case "MOV_Fichero_05844":
                    case "DIG_Fichero_06801":
                    case "MOV_Fichero_06801":
                    case "DIG_Fichero_34108":
                    case "MOV_Fichero_34108":
                    case "DIG_Fichero_34113":
                    case "MOV_Fichero_34113":
                    case "DIG_Fichero_34114":
                    case "MOV_Fichero_34114":
                    case "DIG_Fichero_F0200":
                    case "MOV_Fichero_F0200":
                    case "DIG_Fichero_F0201":
                    case "MOV_Fichero_F0201":
                    case "DIG_Fichero_F0204":
                    case "MOV_Fichero_F0204":
                    case "DIG_Fichero_F0208":
                    case "MOV_Fichero_F0208":
                    case "DIG_Fichero_06701":
                        await _navigationService.Navigate<MultiFirmaIndividualFicherosDetalleViewModel, MultiFirmaIndividualFicherosDetalleViewModelArgs>(new MultiFirmaIndividualFicherosDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Confirming_Financiacion":
                    case "MOV_Confirming_Financiacion":
                        // The first five confirming-orderer detail screens are qualified with
                        // ViewModels.Multifirma.Individual.Detalles. The repurchase cancellation
                        // detail below uses the Info qualifier instead.
                        await _navigationService.Navigate<ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesFinanciacionVencimientoDetalleViewModel, ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesFinanciacionVencimientoDetalleViewModelArgs>(new ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesFinanciacionVencimientoDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Confirming_Financiacion_Modificar":
                    case "MOV_Confirming_Financiacion_Modificar":
                        await _navigationService.Navigate<ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesModificacionFinanciacionDetalleViewModel, ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesModificacionFinanciacionDetalleViewModelArgs>(new ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesModificacionFinanciacionDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Confirming_Cancelar_Financiacion":
                    case "MOV_Confirming_Cancelar_Financiacion":

                        await _navigationService.Navigate<ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesCancelacionFinanciacionDetalleViewModel, ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesCancelacionFinanciacionDetalleViewModelArgs>(new ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesCancelacionFinanciacionDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Confirming_Amortizar_Financiacion":
                    case "MOV_Confirming_Amortizar_Financiacion":

                        await _navigationService.Navigate<ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesAmortizacionFinanciacionDetalleViewModel, ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesAmortizacionFinanciacionDetalleViewModelArgs>(new ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesAmortizacionFinanciacionDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Confirming_Recompra":
                    case "MOV_Confirming_Recompra":
                        await _navigationService.Navigate<ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesRecompraFacturasDetalleViewModel, ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesRecompraFacturasDetalleViewModelArgs>(new ViewModels.Multifirma.Individual.Detalles.MultiFirmaIndividualConfirmingOrdenantesRecompraFacturasDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Confirming_Recompra_Anulacion":
                    case "MOV_Confirming_Recompra_Anulacion":

                        // This detail is qualified with ViewModels.Multifirma.Info, as are the two
                        // confirming-supplier details near the end of the switch. Moving these
                        // types to another namespace means changing each of these qualifiers.
                        await _navigationService.Navigate<ViewModels.Multifirma.Info.MultiFirmaIndividualConfirmingOrdenantesAnulacionRecompraDetalleViewModel, ViewModels.Multifirma.Info.MultiFirmaIndividualConfirmingOrdenantesAnulacionRecompraDetalleViewModelArgs>(new ViewModels.Multifirma.Info.MultiFirmaIndividualConfirmingOrdenantesAnulacionRecompraDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_PagoTTR":
                    case "MOV_PagoTTR":
                    case "DIG_PagoSS":
                    case "MOV_PagoSS":
                    case "DIG_PagoAEAT":
                    case "MOV_PagoAEAT":
                        // Tax payments share one signing detail and tax cancellations share
                        // another, the same split as on the info side.
                        await _navigationService.Navigate<MultiFirmaIndividualPagosImpuestosDetalleViewModel, MultiFirmaIndividualPagosImpuestosDetalleViewModelArgs>(new MultiFirmaIndividualPagosImpuestosDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_AnulaciónAEAT":
                    case "MOV_AnulaciónAEAT":
                    case "DIG_AnulaciónTTR":
                    case "MOV_AnulaciónTTR":
                    case "DIG_AnulaciónSS":
                    case "MOV_AnulaciónSS":
                        // The accented labels must match exactly here too. An unaccented
                        // "DIG_AnulacionAEAT" would fall to the default detail screen.
                        await _navigationService.Navigate<MultiFirmaIndividualAnulacionPagosDetalleViewModel, MultiFirmaIndividualAnulacionPagosDetalleViewModelArgs>(new MultiFirmaIndividualAnulacionPagosDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_AmortizacionParcial":
                    case "MOV_AmortizacionParcial":
                    case "DIG_AmortizacionTotal":
                    case "MOV_AmortizacionTotal":
                        // Partial and total amortizations open the same loan detail screen.
                        await _navigationService.Navigate<MultiFirmaIndividualPrestamosDetalleViewModel, MultiFirmaIndividualPrestamosDetalleViewModelArgs>(new MultiFirmaIndividualPrestamosDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_SolicitudAperturaCDI":
                    case "MOV_SolicitudAperturaCDI":
                    case "DIG_SolicitudModificacionCDI":
                    case "MOV_SolicitudModificacionCDI":
                        // Opening and modifying a CDI request share the Comex signing detail.
                        await _navigationService.Navigate<MultiFirmaIndividualComexDetalleViewModel, MultiFirmaIndividualComexDetalleViewModelArgs>(new MultiFirmaIndividualComexDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Domiciliacion_Devolucion_Recibo":
                    case "MOV_Domiciliacion_Devolucion_Recibo":
                        await _navigationService.Navigate<MultiFirmaIndividualDevolucionReciboDetalleViewModel, MultiFirmaIndividualDevolucionReciboDetalleViewModelArgs>(new MultiFirmaIndividualDevolucionReciboDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Domiciliaciones_Modificacion":
                    case "MOV_Domiciliaciones_Modificacion":
                        await _navigationService.Navigate<MultiFirmaIndividualCambiarCuentaCargoDomiciliacionDetalleViewModel, MultiFirmaIndividualCambiarCuentaCargoDomiciliacionDetalleViewModelArgs>(new MultiFirmaIndividualCambiarCuentaCargoDomiciliacionDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Domiciliaciones_Cancelacion":
                    case "MOV_Domiciliaciones_Cancelacion":
                        await _navigationService.Navigate<MultiFirmaIndividualCancelarDomiciliacionDetalleViewModel, MultiFirmaIndividualCancelarDomiciliacionDetalleViewModelArgs>(new MultiFirmaIndividualCancelarDomiciliacionDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Domiciliaciones_Autorizacion":
                    case "MOV_Domiciliaciones_Autorizacion":
                        await _navigationService.Navigate<MultiFirmaIndividualConfigurarAutorizacionB2BDetalleViewModel, MultiFirmaIndividualConfigurarAutorizacionB2BDetalleViewModelArgs>(new MultiFirmaIndividualConfigurarAutorizacionB2BDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Domiciliacion_Autorizacion_Recibo":
                    case "MOV_Domiciliacion_Autorizacion_Recibo":
                    case "DIG_Domiciliacion_Anula_Autoriz_Recibo":
                    case "MOV_Domiciliacion_Anula_Autoriz_Recibo":
                    case "DIG_Domiciliacion_Rechazo_Recibo":
                    case "MOV_Domiciliacion_Rechazo_Recibo":
                    case "DIG_Domiciliacion_Anula_Rechazo_Recibo":
                    case "MOV_Domiciliacion_Anula_Rechazo_Recibo":
                        // The four receipt actions share this detail screen, matching their
                        // grouping on the info side.
                        await _navigationService.Navigate<MultiFirmaIndividualDomiciliacionReciboB2BDetalleViewModel, MultiFirmaIndividualDomiciliacionReciboB2BDetalleViewModelArgs>(new MultiFirmaIndividualDomiciliacionReciboB2BDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Disposicion":
                    case "MOV_Disposicion":
                    case "DIG_Anticipo":
                    case "MOV_Anticipo":
                        // Disposicion and Anticipo share one factoring detail screen here as well.
                        await _navigationService.Navigate<MultiFirmaIndividualFactoringDetalleViewModel, MultiFirmaIndividualFactoringDetalleViewModelArgs>(new MultiFirmaIndividualFactoringDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Informar_Cuenta":
                    case "MOV_Informar_Cuenta":
                    case "DIG_Modificar_Cuenta":
                    case "MOV_Modificar_Cuenta":
                        // Informar_Cuenta and Modificar_Cuenta share a detail screen.
                        // Modificar_Cuenta_Facturas goes to its own case below.
                        await _navigationService.Navigate<MultiFirmaIndividualConfirmingProveedoresCuentaDetalleViewModel, MultiFirmaIndividualConfirmingProveedoresCuentaDetalleViewModelArgs>(new MultiFirmaIndividualConfirmingProveedoresCuentaDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Activar_Anticipo_Auto":
                    case "MOV_Activar_Anticipo_Auto":
                        await _navigationService.Navigate<MultiFirmaIndividualConfirmingProveedoresActivarAnticipoDetalleViewModel, MultiFirmaIndividualConfirmingProveedoresActivarAnticipoDetalleViewModelArgs>(new MultiFirmaIndividualConfirmingProveedoresActivarAnticipoDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Desactivar_Anticipo_Auto":
                    case "MOV_Desactivar_Anticipo_Auto":
                        await _navigationService.Navigate<MultiFirmaIndividualConfirmingProveedoresDesactivarAnticipoDetalleViewModel, MultiFirmaIndividualConfirmingProveedoresDesactivarAnticipoDetalleViewModelArgs>(new MultiFirmaIndividualConfirmingProveedoresDesactivarAnticipoDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Anticipar_Lote_Facturas":
                    case "MOV_Anticipar_Lote_Facturas":
                        await _navigationService.Navigate<ViewModels.Multifirma.Info.MultiFirmaIndividualConfirmingProveedoresAnticiparFacturasDetalleViewModel, ViewModels.Multifirma.Info.MultiFirmaIndividualConfirmingProveedoresAnticiparFacturasDetalleViewModelArgs>(new ViewModels.Multifirma.Info.MultiFirmaIndividualConfirmingProveedoresAnticiparFacturasDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    case "DIG_Modificar_Cuenta_Facturas":
                    case "MOV_Modificar_Cuenta_Facturas":
                        await _navigationService.Navigate<ViewModels.Multifirma.Info.MultiFirmaIndividualConfirmingProveedoresModificarFacturasDetalleViewModel, ViewModels.Multifirma.Info.MultiFirmaIndividualConfirmingProveedoresModificarFacturasDetalleViewModelArgs>(new ViewModels.Multifirma.Info.MultiFirmaIndividualConfirmingProveedoresModificarFacturasDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                    // Unlisted types open the generic signing detail.
                    default:
                        // Unlisted types reach this generic detail with only FirmaPendiente in the
                        // args. One example is "MOV_Fichero_06701", which has no label of its own.
                        await _navigationService.Navigate<MultiFirmaIndividualDefaultDetalleViewModel, MultiFirmaIndividualDefaultDetalleViewModelArgs>(new MultiFirmaIndividualDefaultDetalleViewModelArgs()
                        {
                            FirmaPendiente = _firmaPendiente
                        });
                        break;
                }
            }
        }

        /// <summary>
        /// Looks up the live state of a signed operation from the back-office service for its type.
        /// It falls back to the list item's own EstadoFirma when no block matches, when the detail
        /// comes back null, when a guarded state is null or empty, or when anything throws. The
        /// throwing case includes an IdOperacion that is not a valid Guid.
        /// </summary>
        public async Task<string> ObtenerEstadoOperacionFirmada(FirmasPendientesItemViewModel _firmaPendiente)
        {
            // All managers are resolved up front, inside the try, so a failed registration also
            // ends in the EstadoFirma fallback.
            try
            {
                // Nine managers are resolved up front whatever the type, and the rest are resolved
                // inline in their own branches. A type served by an inline manager still pays for
                // these nine lookups, and if any of them fails the result is EstadoFirma, even for
                // a type that never uses that manager.
                var _tarjetasFinanciacionManager = Mvx.IoCProvider.Resolve<ITarjetasFinanciacionManager>();
                var _transferenciaManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
                var _confirmingOrdenantesManager = Mvx.IoCProvider.Resolve<IConfirmingOrdenantesManager>();
                var _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosManager>();
                var _prestamosManager = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>();
                var _comexManager = Mvx.IoCProvider.Resolve<IConsultaComexManager>();
                var _factoringManager = Mvx.IoCProvider.Resolve<IFactoringManager>();
                var _confirmingProveedoresManager = Mvx.IoCProvider.Resolve<IConfirmingProveedoresManager>();
                // _domiciliacionesManager serves only the four receipt branches near the end. The
                // other domiciliation branches resolve their own managers inline.
                var _domiciliacionesManager = Mvx.IoCProvider.Resolve<IDomiciliacionesRecibosManager>();

                //Financiación Tarjetas
                if (_firmaPendiente.TipoOperacion == "DIG_Tarjeta_Financiacion" || _firmaPendiente.TipoOperacion == "MOV_Tarjeta_Financiacion")
                {
                    // new Guid throws on a malformed id. Most branches build a Guid, while
                    // transfers and periodic orders pass the raw string instead.
                    var resultado = await _tarjetasFinanciacionManager.GetDetalleFinanciacion(new Guid(_firmaPendiente.IdOperacion));
                    // The type checks are a run of separate if blocks, not else-if chains, so
                    // conditions keep being evaluated until one returns. Each type string matches
                    // at most one condition, so at most one detail call runs. When that call
                    // yields null, the later conditions are still tested, none match, and
                    // execution reaches the EstadoFirma return at the end.
                    if (resultado != null)
                    {
                        // A null Estado here skips the return, so control falls through the
                        // remaining checks to the EstadoFirma fallback.
                        if (resultado.DetalleOperacionFinanciacion.Estado != null)
                        {
                            // EsEstadoOperacionFirmadaRojo compares this string with
                            // EstadoOperacionTarjeta.FirmaCancelada.ToString(). Both sides must
                            // render the same name for a cancelled signature to show in red.
                            return resultado.DetalleOperacionFinanciacion.Estado.ToString();
                        }
                    }
                }

                //Anular Financiación Tarjetas
                if (_firmaPendiente.TipoOperacion == "DIG_Tarjeta_Cancelar_Financiacion" || _firmaPendiente.TipoOperacion == "MOV_Tarjeta_Cancelar_Financiacion")
                {
                    // Cancellation calls GetDetalleCancelarFinanciacion and reads
                    // DetalleCancelarFinanciacion. It keeps the same fall-through as financing
                    // when the state is null.
                    var resultado = await _tarjetasFinanciacionManager.GetDetalleCancelarFinanciacion(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        // Reading Estado goes through DetalleCancelarFinanciacion. If that part is
                        // null, the access throws and ends in the catch, which gives the same
                        // EstadoFirma result as a null Estado.
                        if (resultado.DetalleCancelarFinanciacion.Estado != null)
                        {
                            return resultado.DetalleCancelarFinanciacion.Estado.ToString();
                        }
                    }
                }

                ///anular Transferencias
                if (_firmaPendiente.TipoOperacion == "MOV_Transferencia_Sepa_Anular" || _firmaPendiente.TipoOperacion == "DIG_Transferencia_Sepa_Anular")
                {
                    // Transfer and periodic-order details take the id as a string rather than a
                    // Guid.
                    var resultado = await _transferenciaManager.GetDetalleMovimientoTransferenciaAnulada(_firmaPendiente.IdOperacion);
                    // Only the result itself is null-checked here. Anulacion is read directly, so
                    // a null Anulacion throws and the catch supplies EstadoFirma.
                    if (resultado != null)
                    {
                        var estadoOperacionTransferencia = resultado.Anulacion.Estado;
                        // The cancelled-transfer state is returned in the same string form that
                        // EsEstadoOperacionFirmadaRojo compares with EstadosOperacionTransferencia
                        // names.
                        return resultado.Anulacion.Estado.ToString();
                    }
                }

                ///Transferencia
                if (_firmaPendiente.TipoOperacion == "MOV_Transferencia_Sepa" || _firmaPendiente.TipoOperacion == "DIG_Transferencia_Sepa" ||
                    _firmaPendiente.TipoOperacion == "MOV_Transferencia_Omf" || _firmaPendiente.TipoOperacion == "DIG_Transferencia_Omf" ||
                    _firmaPendiente.TipoOperacion == "MOV_Transferencia_Inmediata" || _firmaPendiente.TipoOperacion == "DIG_Transferencia_Inmediata" ||
                    _firmaPendiente.TipoOperacion == "MOV_Transferencia_Internacional" || _firmaPendiente.TipoOperacion == "DIG_Transferencia_Internacional")
                {
                    // GetDetalleMovimientoTransferencia takes IdOperacion as a string, so a
                    // malformed id raises no FormatException at this point. What happens to it
                    // depends on the transfer manager.
                    var resultado = await _transferenciaManager.GetDetalleMovimientoTransferencia(_firmaPendiente.IdOperacion);
                    if (resultado != null)
                    {
                        var estadoOperacionTransferencia = resultado.Operacion.Estado;
                        // The state comes from the nested Operacion part of the detail. It is
                        // later checked against the same three transfer states used for
                        // cancellations.
                        return resultado.Operacion.Estado.ToString();
                    }
                }
                /// Transferencias Periodicas
                if (_firmaPendiente.TipoOperacion == "DIG_AltaOrdenPeriodica" || _firmaPendiente.TipoOperacion == "MOV_AltaOrdenPeriodica" ||
                    _firmaPendiente.TipoOperacion == "DIG_BajaOrdenPeriodica" || _firmaPendiente.TipoOperacion == "MOV_BajaOrdenPeriodica" ||
                    _firmaPendiente.TipoOperacion == "DIG_ModificacionOrdenPeriodica" || _firmaPendiente.TipoOperacion == "MOV_ModificacionOrdenPeriodica")
                {
                    // ITransferenciasPeriodicasJaltatixManager is resolved inline, so this lookup
                    // only happens for the six periodic-order labels.
                    var resultado = await Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>().GetDetallePeriodica(_firmaPendiente.IdOperacion);
                    if (resultado != null)
                    {
                        var estadoOperacionTransferencia = resultado.DatosOperacion.Estado;
                        // The string returned here is tested later against
                        // EstadoOperacionOrdenPeriodica.Denegada and ValidaciónNoOk only.
                        return resultado.DatosOperacion.Estado.ToString();
                    }
                }
                /// Cuentas Financiación Posfinanciación
                if (_firmaPendiente.TipoOperacion == "DIG_PostFinanciacion" || _firmaPendiente.TipoOperacion == "MOV_PostFinanciacion")
                {
                    // Post-financing reads Movimiento.Estado, while pre-financing below reads
                    // PreFinanciacion.Estado. Both are compared later with the same
                    // EstadoOperacionFinanciacion names.
                    var resultado = await Mvx.IoCProvider.Resolve<ICuentasPostFinanciacionManager>().GetDetalleMovimientoPostFinanciado(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionCuentaFin = resultado.Movimiento.Estado;
                        return resultado.Movimiento.Estado.ToString();
                    }
                }
                /// Cuentas Financiación Prefinanciación
                if (_firmaPendiente.TipoOperacion == "DIG_PreFinanciacion" || _firmaPendiente.TipoOperacion == "MOV_PreFinanciacion")
                {
                    // The pre-financing manager is resolved only for these two labels, separately
                    // from the post-financing one above.
                    var resultado = await Mvx.IoCProvider.Resolve<ICuentasPreFinanciacionManager>().GetDetalleMovimientoPreFinanciado(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionCuentaFin = resultado.PreFinanciacion.Estado;
                        return resultado.PreFinanciacion.Estado.ToString();
                    }
                }
                /// Solicitud de certificado cuenta
                if (_firmaPendiente.TipoOperacion == "DIG_CertificadoCuenta" || _firmaPendiente.TipoOperacion == "MOV_CertificadoCuenta")
                {
                    // Certificate details carry Estado at the top level of the result, not inside
                    // a nested part as the transfer details do.
                    var resultado = await Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>().ObtenerDetalleCertificadoCuenta(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionCertificado = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Solicitud de certificado cuenta auditoria
                if (_firmaPendiente.TipoOperacion == "DIG_CertificadoCuentaAuditorias" || _firmaPendiente.TipoOperacion == "MOV_CertificadoCuentaAuditorias")
                {
                    // The audit certificate goes through its own manager,
                    // ICertificadoSaldoEmpresasAuditoriaManager, resolved only for these two
                    // labels.
                    var resultado = await Mvx.IoCProvider.Resolve<ICertificadoSaldoEmpresasAuditoriaManager>().ObtenerDetalleOperacionCertificadoAuditoria(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionCertificadoAuditoria = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Traspaso
                if (_firmaPendiente.TipoOperacion == "DIG_Traspaso" || _firmaPendiente.TipoOperacion == "MOV_Traspaso")
                {
                    // The account transfer reports EstadoOperacion rather than Estado. Its string
                    // form is compared with EstadoOperacionTraspaso names.
                    var resultado = await Mvx.IoCProvider.Resolve<ITraspasosManager>().GetDetalleMovimientoTraspaso(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionTraspaso = resultado.EstadoOperacion;
                        return resultado.EstadoOperacion.ToString();
                    }
                }
                /// Cheques Pagares
                if (_firmaPendiente.TipoOperacion == "DIG_Cheques_Pagares" || _firmaPendiente.TipoOperacion == "MOV_Cheques_Pagares")
                {
                    // The Cheques_Pagares detail is fetched with a Guid built from IdOperacion, so
                    // an id that is not a Guid ends in the catch.
                    var resultado = await Mvx.IoCProvider.Resolve<IChequesPagaresManager>().GetDetalleChequesPagares(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoChequesPagares = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Traspaso Tarjetas
                if (_firmaPendiente.TipoOperacion == "DIG_Traspaso_Credito_Prepago_D" || _firmaPendiente.TipoOperacion == "MOV_Traspaso_Credito_Prepago_D" ||
                    _firmaPendiente.TipoOperacion == "DIG_Traspaso_Prepago_Credito_D" || _firmaPendiente.TipoOperacion == "MOV_Traspaso_Prepago_Credito_D" ||
                    _firmaPendiente.TipoOperacion == "DIG_Traspaso_Credito_Cuenta" || _firmaPendiente.TipoOperacion == "MOV_Traspaso_Credito_Cuenta" ||
                    _firmaPendiente.TipoOperacion == "DIG_Traspaso_Prepago_Cuenta" || _firmaPendiente.TipoOperacion == "MOV_Traspaso_Prepago_Cuenta" ||
                    _firmaPendiente.TipoOperacion == "DIG_Traspaso_Cuenta_Credito" || _firmaPendiente.TipoOperacion == "MOV_Traspaso_Cuenta_Credito" ||
                    _firmaPendiente.TipoOperacion == "DIG_Traspaso_Cuenta_Prepago" || _firmaPendiente.TipoOperacion == "MOV_Traspaso_Cuenta_Prepago" ||
                    _firmaPendiente.TipoOperacion == "DIG_Traspaso_Credito_Prepago_A" || _firmaPendiente.TipoOperacion == "MOV_Traspaso_Credito_Prepago_A" ||
                    _firmaPendiente.TipoOperacion == "DIG_Traspaso_Prepago_Credito_A" || _firmaPendiente.TipoOperacion == "MOV_Traspaso_Prepago_Credito_A")
                {
                    // All sixteen card-transfer labels share this one detail call. The direction
                    // in the label does not change which method runs.
                    var resultado = await Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>().ObtenerDetalleOperacionTraspasosTarjetas(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionTraspaso = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Recarga Movil Tarjetas
                if (_firmaPendiente.TipoOperacion == "DIG_Recarga_Agenda_Movil" || _firmaPendiente.TipoOperacion == "MOV_Recarga_Agenda_Movil")
                {
                    // ITarjetasRecargaMovilManager is resolved only here, for the two top-up
                    // labels.
                    var resultado = await Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilManager>().GetDetalleRecargaMovilTarjeta(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionRecargaMovil = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Ficheros
                if (_firmaPendiente.TipoOperacion == "DIG_Fichero_01901" || _firmaPendiente.TipoOperacion == "MOV_Fichero_01901" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_01914" || _firmaPendiente.TipoOperacion == "MOV_Fichero_01914" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_01944" || _firmaPendiente.TipoOperacion == "MOV_Fichero_01944" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_03404" || _firmaPendiente.TipoOperacion == "DIG_Fichero_34105" || _firmaPendiente.TipoOperacion == "DIG_Fichero_34107" ||
                    _firmaPendiente.TipoOperacion == "MOV_Fichero_03404" || _firmaPendiente.TipoOperacion == "MOV_Fichero_34105" || _firmaPendiente.TipoOperacion == "MOV_Fichero_34107" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_03401" || _firmaPendiente.TipoOperacion == "DIG_Fichero_34104" ||
                    _firmaPendiente.TipoOperacion == "MOV_Fichero_03401" || _firmaPendiente.TipoOperacion == "MOV_Fichero_34104" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_03405" || _firmaPendiente.TipoOperacion == "MOV_Fichero_03405" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_03406" || _firmaPendiente.TipoOperacion == "MOV_Fichero_03406" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_03409" || _firmaPendiente.TipoOperacion == "MOV_Fichero_03409" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_05609" || _firmaPendiente.TipoOperacion == "MOV_Fichero_05609" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_05801" || _firmaPendiente.TipoOperacion == "MOV_Fichero_05801" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_05814" || _firmaPendiente.TipoOperacion == "MOV_Fichero_05814" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_05844" || _firmaPendiente.TipoOperacion == "MOV_Fichero_05844" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_06801" || _firmaPendiente.TipoOperacion == "MOV_Fichero_06801" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_34108" || _firmaPendiente.TipoOperacion == "MOV_Fichero_34108" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_34113" || _firmaPendiente.TipoOperacion == "MOV_Fichero_34113" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_34114" || _firmaPendiente.TipoOperacion == "MOV_Fichero_34114" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_F0200" || _firmaPendiente.TipoOperacion == "MOV_Fichero_F0200" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_F0201" || _firmaPendiente.TipoOperacion == "MOV_Fichero_F0201" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_F0204" || _firmaPendiente.TipoOperacion == "MOV_Fichero_F0204" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_F0208" || _firmaPendiente.TipoOperacion == "MOV_Fichero_F0208" ||
                    _firmaPendiente.TipoOperacion == "DIG_Fichero_06701")
                {
                    // File details return the state as a string. An empty string is treated like
                    // no answer and falls back to EstadoFirma.
                    var resultado = await Mvx.IoCProvider.Resolve<IFicherosManager>().GetDetalleFichero(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        // For example, an Estado of "Rechazado" is returned as is, and
                        // EsEstadoOperacionFirmadaRojo later turns that file row red.
                        if (!string.IsNullOrEmpty(resultado.Estado))
                        {
                            // This is the only branch that returns the detail's value directly
                            // instead of through ToString.
                            return resultado.Estado;
                        }
                    }
                }
                /// Financiacion Confirming
                if (_firmaPendiente.TipoOperacion == "DIG_Confirming_Financiacion" || _firmaPendiente.TipoOperacion == "MOV_Confirming_Financiacion")
                {
                    // The six confirming-orderer branches share the eagerly resolved
                    // _confirmingOrdenantesManager. They differ only in the detail method they
                    // call, one per action.
                    var resultado = await _confirmingOrdenantesManager.DetalleFinanciacion(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionConfirming = resultado.Estado;
                        // Every confirming-orderer state is later compared with
                        // EstadosOperacionesConsultaConfirming.Cancelada alone, whichever of the
                        // six detail methods produced it.
                        return resultado.Estado.ToString();
                    }
                }
                /// Modificacion Financiacion Confirming
                if (_firmaPendiente.TipoOperacion == "DIG_Confirming_Financiacion_Modificar" || _firmaPendiente.TipoOperacion == "MOV_Confirming_Financiacion_Modificar")
                {
                    var resultado = await _confirmingOrdenantesManager.DetalleModificacionFinanciacion(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionConfirming = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Cancelar Financiacion Confirming
                if (_firmaPendiente.TipoOperacion == "DIG_Confirming_Cancelar_Financiacion" || _firmaPendiente.TipoOperacion == "MOV_Confirming_Cancelar_Financiacion")
                {
                    var resultado = await _confirmingOrdenantesManager.DetalleCancelarFinanciacion(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionConfirming = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Amortizar Financiacion Confirming
                if (_firmaPendiente.TipoOperacion == "DIG_Confirming_Amortizar_Financiacion" || _firmaPendiente.TipoOperacion == "MOV_Confirming_Amortizar_Financiacion")
                {
                    var resultado = await _confirmingOrdenantesManager.DetalleAmortizacionFinanciacion(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionConfirming = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Recompra Confirming
                if (_firmaPendiente.TipoOperacion == "DIG_Confirming_Recompra" || _firmaPendiente.TipoOperacion == "MOV_Confirming_Recompra")
                {
                    var resultado = await _confirmingOrdenantesManager.DetalleRecompraFacturas(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionConfirming = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Anulación Recompra Confirming
                if (_firmaPendiente.TipoOperacion == "DIG_Confirming_Recompra_Anulacion" || _firmaPendiente.TipoOperacion == "MOV_Confirming_Recompra_Anulacion")
                {
                    var resultado = await _confirmingOrdenantesManager.DetalleAnulacionRecompraFacturas(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionConfirming = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Impuestos Pago TTR
                if (_firmaPendiente.TipoOperacion == "DIG_PagoTTR" || _firmaPendiente.TipoOperacion == "MOV_PagoTTR")
                {
                    // The three tax payments and three tax cancellations share _impuestosManager,
                    // each with its own detail method. All six results are later compared only
                    // with EstadoOperacionConsultaImpuestoEnum.Cancelada.
                    var resultado = await _impuestosManager.GetDetallePagoTasasTributosRecibos(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionImpuestos = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Impuestos Pago SS
                if (_firmaPendiente.TipoOperacion == "DIG_PagoSS" || _firmaPendiente.TipoOperacion == "MOV_PagoSS")
                {
                    var resultado = await _impuestosManager.GetDetallePagoSeguridadSocial(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionImpuestos = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Impuestos Pago AEAT
                if (_firmaPendiente.TipoOperacion == "DIG_PagoAEAT" || _firmaPendiente.TipoOperacion == "MOV_PagoAEAT")
                {
                    var resultado = await _impuestosManager.GetDetalleOperacionAEAT(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionImpuestos = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Impuestos Anulación AEAT
                if (_firmaPendiente.TipoOperacion == "DIG_AnulaciónAEAT" || _firmaPendiente.TipoOperacion == "MOV_AnulaciónAEAT")
                {
                    var resultado = await _impuestosManager.DetalleAnulacionPagoAEAT(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionImpuestos = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Impuestos Anulación TTR
                if (_firmaPendiente.TipoOperacion == "DIG_AnulaciónTTR" || _firmaPendiente.TipoOperacion == "MOV_AnulaciónTTR")
                {
                    var resultado = await _impuestosManager.DetalleAnulacionPagoTasasTributosRecibos(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionImpuestos = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Impuestos Anulación SS
                if (_firmaPendiente.TipoOperacion == "DIG_AnulaciónSS" || _firmaPendiente.TipoOperacion == "MOV_AnulaciónSS")
                {
                    var resultado = await _impuestosManager.GetDetalleAnulacionPagoSeguridadSocial(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionImpuestos = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Préstamos Amortización Parcial
                if (_firmaPendiente.TipoOperacion == "DIG_AmortizacionParcial" || _firmaPendiente.TipoOperacion == "MOV_AmortizacionParcial")
                {
                    // Loans report their state in Situacion rather than Estado. Its ToString
                    // result is what EsEstadoOperacionFirmadaRojo compares against
                    // EstadoOperacionAmortizacion.
                    var resultado = await _prestamosManager.ConsultaDetalleAmortizacionParcialV2(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionPrestamo = resultado.DatosDetalle.Situacion;
                        return resultado.DatosDetalle.Situacion.ToString();
                    }
                }
                /// Préstamos Amortización Total
                if (_firmaPendiente.TipoOperacion == "DIG_AmortizacionTotal" || _firmaPendiente.TipoOperacion == "MOV_AmortizacionTotal")
                {
                    // Total amortization mirrors the partial branch and reads
                    // DatosDetalle.Situacion from ConsultaDetalleAmortizacionTotalV2.
                    var resultado = await _prestamosManager.ConsultaDetalleAmortizacionTotalV2(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionPretamo = resultado.DatosDetalle.Situacion;
                        return resultado.DatosDetalle.Situacion.ToString();
                    }
                }
                /// Comex Solicitud Apertura CDI
                if (_firmaPendiente.TipoOperacion == "DIG_SolicitudAperturaCDI" || _firmaPendiente.TipoOperacion == "MOV_SolicitudAperturaCDI")
                {
                    // Both CDI branches use the eagerly resolved _comexManager, with a separate
                    // detail method for opening and for modification.
                    var resultado = await _comexManager.ObtenerDetalleOperacionSolicitudApertura(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionComex = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Comex Solicitud Modificación CDI
                if (_firmaPendiente.TipoOperacion == "DIG_SolicitudModificacionCDI" || _firmaPendiente.TipoOperacion == "MOV_SolicitudModificacionCDI")
                {
                    var resultado = await _comexManager.ObtenerDetalleOperacionSolicitudModificacion(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionComex = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Domiciliaciones Devolución Recibos 
                if (_firmaPendiente.TipoOperacion == "DIG_Domiciliacion_Devolucion_Recibo" || _firmaPendiente.TipoOperacion == "MOV_Domiciliacion_Devolucion_Recibo")
                {
                    // IRecibosManager is resolved inline for the receipt return, so that lookup
                    // only happens for these two labels.
                    var resultado = await Mvx.IoCProvider.Resolve<IRecibosManager>().DetalleOperacionDevolucionReciboPagado(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionDomiciliacion = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Domiciliaciones Modificar 
                if (_firmaPendiente.TipoOperacion == "DIG_Domiciliaciones_Modificacion" || _firmaPendiente.TipoOperacion == "MOV_Domiciliaciones_Modificacion")
                {
                    // Account change, cancellation and authorization set-up each resolve their own
                    // domiciliation manager inline.
                    var resultado = await Mvx.IoCProvider.Resolve<IDomiciliacionesModificarManager>().GetDetalleOperacion(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionDomiciliacion = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Domiciliaciones Cancelar 
                if (_firmaPendiente.TipoOperacion == "DIG_Domiciliaciones_Cancelacion" || _firmaPendiente.TipoOperacion == "MOV_Domiciliaciones_Cancelacion")
                {
                    var resultado = await Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarManager>().GetDetalleOperacionCancelarDomiciliacion(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionDomiciliacion = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Domiciliaciones Autorizacion
                if (_firmaPendiente.TipoOperacion == "DIG_Domiciliaciones_Autorizacion" || _firmaPendiente.TipoOperacion == "MOV_Domiciliaciones_Autorizacion")
                {
                    var resultado = await Mvx.IoCProvider.Resolve<IDomiciliacionesConfigurarAutorizacionManager>().GetDetalleOperacionConfigurarAutorizacion(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionDomiciliacion = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Domiciliaciones Autorizacion - Recibos
                if (_firmaPendiente.TipoOperacion == "DIG_Domiciliacion_Autorizacion_Recibo" || _firmaPendiente.TipoOperacion == "MOV_Domiciliacion_Autorizacion_Recibo")
                {
                    // First of the four branches served by _domiciliacionesManager. Each receipt
                    // action has its own detail method, and the method names follow no common
                    // pattern, so each must be copied as the manager declares it.
                    var resultado = await _domiciliacionesManager.AutorizacionReciboGetDetalleDomiciliaciones(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionDomiciliacion = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Domiciliaciones Anulación Autorizacion
                if (_firmaPendiente.TipoOperacion == "DIG_Domiciliacion_Anula_Autoriz_Recibo" || _firmaPendiente.TipoOperacion == "MOV_Domiciliacion_Anula_Autoriz_Recibo")
                {
                    var resultado = await _domiciliacionesManager.GetDetalleOperacionAnulacionAutorizacionRecibo(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        // Only this domiciliation branch checks Estado for null before converting
                        // it to a string.
                        if (resultado.Estado != null)
                        {
                            // When Estado is null, the method drops through to the EstadoFirma
                            // fallback, as in the card branches.
                            return resultado.Estado.ToString();
                        }

                    }
                }
                /// Estado Domiciliaciones Rechazo
                if (_firmaPendiente.TipoOperacion == "DIG_Domiciliacion_Rechazo_Recibo" || _firmaPendiente.TipoOperacion == "MOV_Domiciliacion_Rechazo_Recibo")
                {
                    var resultado = await _domiciliacionesManager.GetDetalleOperacionRechazoReciboDomiciliaciones(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionDomiciliacion = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Anulación Rechazo
                if (_firmaPendiente.TipoOperacion == "DIG_Domiciliacion_Anula_Rechazo_Recibo" || _firmaPendiente.TipoOperacion == "MOV_Domiciliacion_Anula_Rechazo_Recibo")
                {
                    var resultado = await _domiciliacionesManager.AnulacionRechazoReciboGetDetalleDomiciliaciones(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionDomiciliacion = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Factoring Disposición
                if (_firmaPendiente.TipoOperacion == "DIG_Disposicion" || _firmaPendiente.TipoOperacion == "MOV_Disposicion")
                {
                    // Disposicion and Anticipo use _factoringManager with separate detail methods.
                    // Their states are later checked against separate enums.
                    var resultado = await _factoringManager.DetalleDisposicion(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoDisposicion = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Factoring Anticipo
                if (_firmaPendiente.TipoOperacion == "DIG_Anticipo" || _firmaPendiente.TipoOperacion == "MOV_Anticipo")
                {
                    var resultado = await _factoringManager.DetalleAnticipo(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoAnticipo = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Informar Cuenta
                if (_firmaPendiente.TipoOperacion == "DIG_Informar_Cuenta" || _firmaPendiente.TipoOperacion == "MOV_Informar_Cuenta")
                {
                    // _confirmingProveedoresManager serves the last six branches. Each of them
                    // returns Estado.ToString() after a null check on the result only.
                    var resultado = await _confirmingProveedoresManager.GetDetalleInformarCuenta(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionInformar = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Modificar Cuenta
                if (_firmaPendiente.TipoOperacion == "DIG_Modificar_Cuenta" || _firmaPendiente.TipoOperacion == "MOV_Modificar_Cuenta")
                {
                    var resultado = await _confirmingProveedoresManager.GetDetalleModificarCuenta(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoOperacionModificar = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Activar Anticipo Automatico
                if (_firmaPendiente.TipoOperacion == "DIG_Activar_Anticipo_Auto" || _firmaPendiente.TipoOperacion == "MOV_Activar_Anticipo_Auto")
                {
                    var resultado = await _confirmingProveedoresManager.GetDetalleActivarAnticipoAutomatico(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoActivarAnticipoAutomatico = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Desactivar Anticipo Automatico
                if (_firmaPendiente.TipoOperacion == "DIG_Desactivar_Anticipo_Auto" || _firmaPendiente.TipoOperacion == "MOV_Desactivar_Anticipo_Auto")
                {
                    var resultado = await _confirmingProveedoresManager.GetDetalleDesactivarAnticipoAutomatico(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoDesactivarAnticipoAutomatico = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Anticipar Lote Facturas
                if (_firmaPendiente.TipoOperacion == "DIG_Anticipar_Lote_Facturas" || _firmaPendiente.TipoOperacion == "MOV_Anticipar_Lote_Facturas")
                {
                    var resultado = await _confirmingProveedoresManager.GetDetalleAnticiparLoteFacturas(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoAnticiparLoteFacturas = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                /// Estado Modificar Cuenta Facturas
                if (_firmaPendiente.TipoOperacion == "DIG_Modificar_Cuenta_Facturas" || _firmaPendiente.TipoOperacion == "MOV_Modificar_Cuenta_Facturas")
                {
                    var resultado = await _confirmingProveedoresManager.GetDetalleModificarCuentaFacturas(new Guid(_firmaPendiente.IdOperacion));
                    if (resultado != null)
                    {
                        var estadoModificarCuentaFacturas = resultado.Estado;
                        return resultado.Estado.ToString();
                    }
                }
                // This is reached for unknown types and for every case where a matching branch did
                // not return.
                return _firmaPendiente.EstadoFirma.ToString();
            }
            catch (Exception e)
            {
                // Any exception raised in the try, from a failed Resolve, a malformed Guid or a
                // manager call, ends here with the item's own EstadoFirma, and it is not rethrown.
                // The catch reads _firmaPendiente again, so callers must pass a non-null item; a
                // null one makes this block throw too.
                return _firmaPendiente.EstadoFirma.ToString();
            }
        }

        /// <summary>
        /// Método para pintar en rojo el estado de las operaciones firmadas (Partes)
        /// </summary>
        public bool EsEstadoOperacionFirmadaRojo(string _tipoOperacion, string _estadoTemp)
        {
            // State strings are compared with ==, an exact case-sensitive match. Every group
            // except files compares against enum member names produced by ToString; files use
            // literal texts. An unknown type reaches default, and a null _estadoTemp equals none
            // of the strings, so both return false.
            switch (_tipoOperacion)
            {
                case "DIG_Tarjeta_Financiacion":
                case "MOV_Tarjeta_Financiacion":
                case "DIG_Tarjeta_Cancelar_Financiacion":
                case "MOV_Tarjeta_Cancelar_Financiacion":
                    // EstadoOperacionTarjeta is the alias declared in the usings and is pinned to
                    // the Tarjetas.Financiacion namespace. For the four card financing labels,
                    // FirmaCancelada is the only red state.
                    if (_estadoTemp == EstadoOperacionTarjeta.FirmaCancelada.ToString())
                    {
                        return true;
                    }
                    break;
                // Cancelled transfers share the set of red states with ordinary transfers here,
                // even though their state comes from a different detail (Anulacion).
                case "MOV_Transferencia_Sepa_Anular":
                case "DIG_Transferencia_Sepa_Anular":
                case "MOV_Transferencia_Sepa":
                case "DIG_Transferencia_Sepa":
                case "MOV_Transferencia_Omf":
                case "DIG_Transferencia_Omf":
                case "MOV_Transferencia_Inmediata":
                case "DIG_Transferencia_Inmediata":
                case "MOV_Transferencia_Internacional":
                case "DIG_Transferencia_Internacional":
                    // Three transfer states are red. ValidaciónNoOk is an enum member with an
                    // accented name, so its ToString contains the ó and the incoming string must
                    // contain it as well.
                    if (_estadoTemp == EstadosOperacionTransferencia.Denegada.ToString() || _estadoTemp == EstadosOperacionTransferencia.FinErroneoConexion.ToString() || _estadoTemp == EstadosOperacionTransferencia.ValidaciónNoOk.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_AltaOrdenPeriodica":
                case "MOV_AltaOrdenPeriodica":
                case "DIG_BajaOrdenPeriodica":
                case "MOV_BajaOrdenPeriodica":
                case "DIG_ModificacionOrdenPeriodica":
                case "MOV_ModificacionOrdenPeriodica":
                    // Periodic orders have two red states, Denegada and ValidaciónNoOk. Unlike
                    // ordinary transfers, FinErroneoConexion is not one of them.
                    if (_estadoTemp == EstadoOperacionOrdenPeriodica.Denegada.ToString() || _estadoTemp == EstadoOperacionOrdenPeriodica.ValidaciónNoOk.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_PostFinanciacion":
                case "MOV_PostFinanciacion":
                case "DIG_PreFinanciacion":
                case "MOV_PreFinanciacion":
                    // Pre- and post-financing share the same two red states, Rechazada and
                    // FinErroneoConexion, from EstadoOperacionFinanciacion.
                    if (_estadoTemp == EstadoOperacionFinanciacion.Rechazada.ToString() || _estadoTemp == EstadoOperacionFinanciacion.FinErroneoConexion.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_CertificadoCuenta":
                case "MOV_CertificadoCuenta":
                    // For plain certificates, Revocada and FinErroneoConexion are red.
                    if (_estadoTemp == EstadosOperacionCertificadosDto.Revocada.ToString() || _estadoTemp == EstadosOperacionCertificadosDto.FinErroneoConexion.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_CertificadoCuentaAuditorias":
                case "MOV_CertificadoCuentaAuditorias":
                    // Audit certificates are red on EnvioRechazado or FinErroneoConexion, both
                    // from their own enum.
                    if (_estadoTemp == EstadoOperacionCertificadoAuditorias.EnvioRechazado.ToString() || _estadoTemp == EstadoOperacionCertificadoAuditorias.FinErroneoConexion.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_Traspaso":
                case "MOV_Traspaso":
                    // Account transfers have three red states, the same three names as cheques
                    // below but taken from EstadoOperacionTraspaso.
                    if (_estadoTemp == EstadoOperacionTraspaso.Denegada.ToString() || _estadoTemp == EstadoOperacionTraspaso.ValidaciónNoOk.ToString() || _estadoTemp == EstadoOperacionTraspaso.FinErroneoConexion.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_Cheques_Pagares":
                case "MOV_Cheques_Pagares":
                    // The member names match the account-transfer case, but they are rendered
                    // through EstadoOperacionChequesPagares instead.
                    if (_estadoTemp == EstadoOperacionChequesPagares.Denegada.ToString() || _estadoTemp == EstadoOperacionChequesPagares.ValidaciónNoOk.ToString() || _estadoTemp == EstadoOperacionChequesPagares.FinErroneoConexion.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_Traspaso_Credito_Prepago_D":
                case "MOV_Traspaso_Credito_Prepago_D":
                case "DIG_Traspaso_Prepago_Credito_D":
                case "MOV_Traspaso_Prepago_Credito_D":
                case "DIG_Traspaso_Credito_Cuenta":
                case "MOV_Traspaso_Credito_Cuenta":
                case "DIG_Traspaso_Prepago_Cuenta":
                case "MOV_Traspaso_Prepago_Cuenta":
                case "DIG_Traspaso_Cuenta_Credito":
                case "MOV_Traspaso_Cuenta_Credito":
                case "DIG_Traspaso_Cuenta_Prepago":
                case "MOV_Traspaso_Cuenta_Prepago":
                case "DIG_Traspaso_Credito_Prepago_A":
                case "MOV_Traspaso_Credito_Prepago_A":
                case "DIG_Traspaso_Prepago_Credito_A":
                case "MOV_Traspaso_Prepago_Credito_A":
                    // Card transfers compare against EstadoOperacionTraspasoTarjeta, and
                    // FirmaCancelada is their only red state.
                    if (_estadoTemp == EstadoOperacionTraspasoTarjeta.FirmaCancelada.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_Recarga_Agenda_Movil":
                case "MOV_Recarga_Agenda_Movil":
                    // Mobile top-up is checked against the card-operation enum, not the
                    // card-transfer enum used just above. Keep this in mind if the two enums'
                    // names diverge.
                    if (_estadoTemp == EstadoOperacionTarjeta.FirmaCancelada.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_Fichero_01901":
                case "MOV_Fichero_01901":
                case "DIG_Fichero_01914":
                case "MOV_Fichero_01914":
                case "DIG_Fichero_01944":
                case "MOV_Fichero_01944":
                case "DIG_Fichero_03404":
                case "DIG_Fichero_34105":
                case "DIG_Fichero_34107":
                case "MOV_Fichero_03404":
                case "MOV_Fichero_34105":
                case "MOV_Fichero_34107":
                case "DIG_Fichero_03401":
                case "DIG_Fichero_34104":
                case "MOV_Fichero_03401":
                case "MOV_Fichero_34104":
                case "DIG_Fichero_03405":
                case "MOV_Fichero_03405":
                case "DIG_Fichero_03406":
                case "MOV_Fichero_03406":
                case "DIG_Fichero_03409":
                case "MOV_Fichero_03409":
                case "DIG_Fichero_05609":
                case "MOV_Fichero_05609":
                case "DIG_Fichero_05801":
                case "MOV_Fichero_05801":
                case "DIG_Fichero_05814":
                case "MOV_Fichero_05814":
                case "DIG_Fichero_05844":
                case "MOV_Fichero_05844":
                case "DIG_Fichero_06801":
                case "MOV_Fichero_06801":
                case "DIG_Fichero_34108":
                case "MOV_Fichero_34108":
                case "DIG_Fichero_34113":
                case "MOV_Fichero_34113":
                case "DIG_Fichero_34114":
                case "MOV_Fichero_34114":
                case "DIG_Fichero_F0200":
                case "MOV_Fichero_F0200":
                case "DIG_Fichero_F0201":
                case "MOV_Fichero_F0201":
                case "DIG_Fichero_F0204":
                case "MOV_Fichero_F0204":
                case "DIG_Fichero_F0208":
                case "MOV_Fichero_F0208":
                case "DIG_Fichero_06701":
                    // File operations are compared against display texts, not enum names, because
                    // the file detail returns its state as a free string and
                    // ObtenerEstadoOperacionFirmada passes it through unchanged. These literals
                    // must match the service text exactly, accents and spacing included.
                    if (_estadoTemp == "Erróneo" || _estadoTemp == "Rechazado" || _estadoTemp == "Validación no OK" || _estadoTemp == "Error genérico")
                    {
                        return true;
                    }
                    break;
                case "DIG_Confirming_Financiacion":
                case "MOV_Confirming_Financiacion":
                case "DIG_Confirming_Financiacion_Modificar":
                case "MOV_Confirming_Financiacion_Modificar":
                case "DIG_Confirming_Cancelar_Financiacion":
                case "MOV_Confirming_Cancelar_Financiacion":
                case "DIG_Confirming_Amortizar_Financiacion":
                case "MOV_Confirming_Amortizar_Financiacion":
                case "DIG_Confirming_Recompra":
                case "MOV_Confirming_Recompra":
                case "DIG_Confirming_Recompra_Anulacion":
                case "MOV_Confirming_Recompra_Anulacion":
                    // All twelve confirming-orderer labels share one test: only Cancelada of
                    // EstadosOperacionesConsultaConfirming is red, whichever of the six actions
                    // the row belongs to.
                    if (_estadoTemp == EstadosOperacionesConsultaConfirming.Cancelada.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_PagoTTR":
                case "MOV_PagoTTR":
                case "DIG_PagoSS":
                case "MOV_PagoSS":
                case "DIG_PagoAEAT":
                case "MOV_PagoAEAT":
                case "DIG_AnulaciónAEAT":
                case "MOV_AnulaciónAEAT":
                case "DIG_AnulaciónTTR":
                case "MOV_AnulaciónTTR":
                case "DIG_AnulaciónSS":
                case "MOV_AnulaciónSS":
                    // The twelve tax labels, payments and cancellations alike, are red only on
                    // EstadoOperacionConsultaImpuestoEnum.Cancelada. The accented cancellation
                    // labels must match exactly to reach this case.
                    if (_estadoTemp == EstadoOperacionConsultaImpuestoEnum.Cancelada.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_AmortizacionParcial":
                case "MOV_AmortizacionParcial":
                case "DIG_AmortizacionTotal":
                case "MOV_AmortizacionTotal":
                    // Both amortization kinds are red on Rechazada or FinErroneoConexion. The
                    // incoming string here was built from DatosDetalle.Situacion rather than from
                    // an Estado field.
                    if (_estadoTemp == EstadoOperacionAmortizacion.Rechazada.ToString() || _estadoTemp == EstadoOperacionAmortizacion.FinErroneoConexion.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_SolicitudAperturaCDI":
                case "MOV_SolicitudAperturaCDI":
                case "DIG_SolicitudModificacionCDI":
                case "MOV_SolicitudModificacionCDI":
                    // CDI requests are red on Denegada or ValidaciónNoOk from
                    // EstadosOperacionComex.
                    if (_estadoTemp == EstadosOperacionComex.Denegada.ToString() || _estadoTemp == EstadosOperacionComex.ValidaciónNoOk.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_Domiciliacion_Devolucion_Recibo":
                case "MOV_Domiciliacion_Devolucion_Recibo":
                case "DIG_Domiciliaciones_Modificacion":
                case "MOV_Domiciliaciones_Modificacion":
                case "DIG_Domiciliaciones_Cancelacion":
                case "MOV_Domiciliaciones_Cancelacion":
                case "DIG_Domiciliaciones_Autorizacion":
                case "MOV_Domiciliaciones_Autorizacion":
                case "DIG_Domiciliacion_Autorizacion_Recibo":
                case "MOV_Domiciliacion_Autorizacion_Recibo":
                case "DIG_Domiciliacion_Anula_Autoriz_Recibo":
                case "MOV_Domiciliacion_Anula_Autoriz_Recibo":
                case "DIG_Domiciliacion_Rechazo_Recibo":
                case "MOV_Domiciliacion_Rechazo_Recibo":
                case "DIG_Domiciliacion_Anula_Rechazo_Recibo":
                case "MOV_Domiciliacion_Anula_Rechazo_Recibo":
                    // Sixteen domiciliation labels, eight actions with both prefixes, share three
                    // red states: Denegada, ValidaciónNoOk and Error.
                    if (_estadoTemp == EstadoOperacionDomiciliaciones.Denegada.ToString() || _estadoTemp == EstadoOperacionDomiciliaciones.ValidaciónNoOk.ToString() || _estadoTemp == EstadoOperacionDomiciliaciones.Error.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_Disposicion":
                case "MOV_Disposicion":
                    // Disposicion and Anticipo are separate cases because each uses its own enum,
                    // even though both test a member called Cancelada.
                    if (_estadoTemp == EstadoDisposicionEnum.Cancelada.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_Anticipo":
                case "MOV_Anticipo":
                    if (_estadoTemp == EstadoAnticipoDisposicionEnum.Cancelada.ToString())
                    {
                        return true;
                    }
                    break;
                case "DIG_Informar_Cuenta":
                case "MOV_Informar_Cuenta":
                case "DIG_Modificar_Cuenta":
                case "MOV_Modificar_Cuenta":
                case "DIG_Activar_Anticipo_Auto":
                case "MOV_Activar_Anticipo_Auto":
                case "DIG_Desactivar_Anticipo_Auto":
                case "MOV_Desactivar_Anticipo_Auto":
                case "DIG_Anticipar_Lote_Facturas":
                case "MOV_Anticipar_Lote_Facturas":
                case "DIG_Modificar_Cuenta_Facturas":
                case "MOV_Modificar_Cuenta_Facturas":
                    // The twelve confirming-supplier labels are red only on Cancelada of
                    // EstadosOperacionesConsultaConfirmingProv, a different enum from the
                    // confirming-orderer one above.
                    if (_estadoTemp == EstadosOperacionesConsultaConfirmingProv.Cancelada.ToString())
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }
            // Reached through the break of every case whose test failed, and through default.
            // False is the answer for any pair not matched above.
            return false;
        }

        /// <summary>
        /// Returns true when the expiry date is close enough to be shown in red. Days are counted
        /// on whole dates, with the time of day stripped from both sides. Account certificates
        /// (plain and audit) get a three-day window (0 to 2 days left); every other type gets a
        /// two-day window (0 to 1). Example: with today 10 and expiry 12, 2 days are left, so a
        /// certificate is red but a transfer is not. A date already past gives a negative count and
        /// is never red.
        /// </summary>
        public bool EsFechaCaducidadRoja(string _tipoOperacion, DateTime? _fechaCaducidad)
        {
            // Starts false. Only the two window checks below can set it to true.
            bool _segmentoRojoFecha = false;

            // DateTime.Today is the local date at midnight, so the count below follows the
            // device's local calendar.
            DateTime hoy = DateTime.Today;
            // The null-conditional turns a null input into null instead of throwing, and .Date
            // drops the time of day. An expiry of day 12 at 18:00 therefore counts the same as day
            // 12 at 00:00.
            DateTime? fechaCaducidad = _fechaCaducidad?.Date;
            if (!fechaCaducidad.HasValue)
            {
                // A missing expiry date returns false for every type, certificates included.
                return _segmentoRojoFecha;
            }
            // hoy already has no time part, so dia holds the same value as hoy. The subtraction
            // below uses dia.
            DateTime dia = hoy.Date;
            // Both operands are plain dates, so the difference is a whole number of days and Days
            // holds no hidden hours.
            TimeSpan diasPendientes = (TimeSpan)(fechaCaducidad - dia);
            // For example, today 20 with expiry 19 gives -1 and fails both windows. Today 20 with
            // expiry 20 gives 0, which is red for every type.
            int number = diasPendientes.Days;
            // Any string outside these four exact labels, null included, goes to the else branch
            // and gets the narrower window.
            if (_tipoOperacion == "DIG_CertificadoCuenta" || _tipoOperacion == "MOV_CertificadoCuenta" ||
                _tipoOperacion == "DIG_CertificadoCuentaAuditorias" || _tipoOperacion == "MOV_CertificadoCuentaAuditorias")
            {
                // The window is inclusive at both ends. Zero means the operation expires today.
                if (number >= 0 && number <= 2)
                {
                    // Example: today 20 with expiry 22 gives 2, which is red here. Expiry 23 gives
                    // 3 and stays false.
                    _segmentoRojoFecha = true;
                }
            }
            else
            {
                // This applies to every type outside the certificate group, including unknown
                // ones.
                if (number >= 0 && number <= 1)
                {
                    // Example: today 20 with expiry 21 gives 1, which is red. Expiry 22 gives 2,
                    // which a certificate would show red but this branch does not.
                    _segmentoRojoFecha = true;
                }
            }

            // Every path after the null check ends at this single return, carrying whatever the
            // window check set.
            return _segmentoRojoFecha;
        }
    }
}
