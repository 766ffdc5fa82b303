/*
 * Fetches the current user's Bizum operations and turns each raw record into a display view model,
 * and also lists pending-authorization items, Bizum accounts and the ONG directory. Backend calls
 * go through an IBizumComunService resolved from the MvvmCross IoC container on each call, wrapped
 * by ICacheService either with a cache key and lifetime or with no cache. Parsing relies on the
 * global App.Usuario: its CodigoUsuario decides the direction of each operation, and its Bizum
 * session id is sent with the requests. ParseToTalvotixPayMovimiento computes direction and role
 * once per record, and MappingEstado and GetSubtituloMovimiento build the state text and subtitle
 * from them.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.BizumComun
{
    /// <summary>
    /// Holds no fields, so every call resolves its services and reads App.Usuario again.
    /// </summary>
    public class BizumComunManager : IBizumComunManager
    {
        /// <summary>
        /// Returns the user's operations, newest state change first, through a short-lived cache
        /// keyed by a file name.
        /// </summary>
        public async Task<List<BizumMovimientoViewModel>> ConsultarOperacionesBizum()
        {
            // The eight FILTROESTADOGLOBAL filters all use the IGUAL operator, and each filter
            // names one global state code to include in the query.
            ConsultarOperacionesBizumRequest request = new ConsultarOperacionesBizumRequest
            {
                FiltrosConsulta = new System.Collections.Generic.List<FiltrosConsultaDto>
                {
                    new FiltrosConsultaDto { Valor = "PDTP", TipoCriterio = TipoCriterioConsulta.FILTROESTADOGLOBAL, TipoOperador = TipoOperadorConsulta.IGUAL},
                    new FiltrosConsultaDto { Valor = "PDTD", TipoCriterio = TipoCriterioConsulta.FILTROESTADOGLOBAL, TipoOperador = TipoOperadorConsulta.IGUAL},
                    new FiltrosConsultaDto { Valor = "REGT", TipoCriterio = TipoCriterioConsulta.FILTROESTADOGLOBAL, TipoOperador = TipoOperadorConsulta.IGUAL},
                    new FiltrosConsultaDto { Valor = "RJCO", TipoCriterio = TipoCriterioConsulta.FILTROESTADOGLOBAL, TipoOperador = TipoOperadorConsulta.IGUAL},
                    new FiltrosConsultaDto { Valor = "SOLV", TipoCriterio = TipoCriterioConsulta.FILTROESTADOGLOBAL, TipoOperador = TipoOperadorConsulta.IGUAL},
                    new FiltrosConsultaDto { Valor = "REGI", TipoCriterio = TipoCriterioConsulta.FILTROESTADOGLOBAL, TipoOperador = TipoOperadorConsulta.IGUAL},
                    new FiltrosConsultaDto { Valor = "SOLI", TipoCriterio = TipoCriterioConsulta.FILTROESTADOGLOBAL, TipoOperador = TipoOperadorConsulta.IGUAL},
                    new FiltrosConsultaDto { Valor = "CADP", TipoCriterio = TipoCriterioConsulta.FILTROESTADOGLOBAL, TipoOperador = TipoOperadorConsulta.IGUAL},
                },
                SessionId = App.Usuario.PerfilBizum.CecaSesionId,
                CodigoUsuario = App.Usuario.CodigoUsuario
            };

            IBizumComunService _bizumComunService = Mvx.IoCProvider.Resolve<IBizumComunService>();

            // On a cache miss the lambda runs the backend query. Only InformacionOperaciones is
            // parsed from the response. The result is then sorted descending by
            // FechaHoraAsignacionEstadoUsuario, so a record with a null timestamp, which parsing
            // turns into the default value, sorts by that default.
            return ParseToTalvotixPayMovimiento((await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix("ultimos_movimientos_usuario.txt", Constants.CACHE_TINY, () => _bizumComunService.ConsultarOperacionesBizum(request), true)).InformacionOperaciones).OrderByDescending(m => m.FechaHoraAsignacionEstadoUsuario).ToList();
        }


        /// <summary>
        /// Returns only incoming items that are waiting for this user to authorize. It reuses the
        /// cached query, so a fresh status may lag by up to the cache lifetime.
        /// </summary>
        public async Task<List<BizumMovimientoViewModel>> ConsultarAutorizacionesPendientesBizum()
        {
            var _listadoMovsPendientes = new List<BizumMovimientoViewModel>();
            // Keeps the two states listed in EstadosPendientesAutorizacion, and only where
            // EsEnviada is false. A sent C2C with PEN_MOV_ORDENANTE therefore does not appear
            // here.
            var listado = (await ConsultarOperacionesBizum())?.Where(m => ((m.Estado == EstadoConsultasOperaciones.PEN_MOV_ORDENANTE || m.Estado == EstadoConsultasOperaciones.PEN_SOL_ORDENANTE) 
                                                                        && m.EsEnviada == false)).ToList();


            // When nothing matches, the empty list made before the query is returned instead of
            // null.
            if (listado!=null && listado.Any() )
            {
                _listadoMovsPendientes = listado?.OrderByDescending(m => m.FechaHoraAsignacionEstadoUsuario)?.ToList();
            }

            return _listadoMovsPendientes;
        }

        /// <summary>
        /// Same parsing and ordering as the parameterless overload, but for a caller-built request
        /// and always without cache.
        /// </summary>
        public async Task<List<BizumMovimientoViewModel>> ConsultarOperacionesBizum(ConsultarOperacionesBizumRequest request)
        {           
            IBizumComunService _bizumComunService = Mvx.IoCProvider.Resolve<IBizumComunService>();

            return ParseToTalvotixPayMovimiento((await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _bizumComunService.ConsultarOperacionesBizum(request))).InformacionOperaciones).OrderByDescending(m => m.FechaHoraAsignacionEstadoUsuario).ToList();
        }

        /// <summary>
        /// Maps each DTO to a BizumMovimientoViewModel. A null or empty input gives an empty list.
        /// </summary>
        private List<BizumMovimientoViewModel> ParseToTalvotixPayMovimiento(List<InformacionOperacionesDto> movimientos)
        {
            var listadoMovs = new List<BizumMovimientoViewModel>();
            var _resource = Mvx.IoCProvider.Resolve<MvvmCross.Localization.IMvxTextProvider>();

            if (movimientos.IsNotNullOrEmpty())
            {
                foreach (InformacionOperacionesDto m in movimientos)
                {
                    // enviado means "this user started the exchange". For requests (SP2P, SP2ER)
                    // that is true when the user is the bank beneficiary, because the requester
                    // receives the money. For every other type it is true when the beneficiary is
                    // someone else.
                    var enviado = (m.IdentificacionTipoOperacion.TipoOperacion == TipoOperacion.SP2P || m.IdentificacionTipoOperacion.TipoOperacion == TipoOperacion.SP2ER)
                                            ? m.IdentificadorBeneficiarioBanco == App.Usuario.CodigoUsuario :
                                            m.IdentificadorBeneficiarioBanco != App.Usuario.CodigoUsuario;

                    // soyOrdenante marks the user as the payer: the sender of a C2C or C2ER, or
                    // the one being asked in an SP2P or SP2ER. Types outside these four always
                    // give false. The single & on bools evaluates both sides but gives the same
                    // result as &&.
                    var soyOrdenante = (m.IdentificacionTipoOperacion.TipoOperacion == TipoOperacion.C2C
                                        || m.IdentificacionTipoOperacion.TipoOperacion == TipoOperacion.C2ER) & enviado
                                        || ((m.IdentificacionTipoOperacion.TipoOperacion == TipoOperacion.SP2P
                                        || m.IdentificacionTipoOperacion.TipoOperacion == TipoOperacion.SP2ER) & !enviado);


                    // The participle agrees in gender: masculine for C2C and feminine for all
                    // other types, for example "enviado" or "recibida".
                    string transaccionTipoVerbo;

                    if (m.IdentificacionTipoOperacion.TipoOperacion == TipoOperacion.C2C)
                    {
                        transaccionTipoVerbo = enviado ? "enviado" : "recibido";
                    }
                    else
                    {
                        transaccionTipoVerbo = enviado ? "enviada" : "recibida";
                    }

                    // The preposition follows direction. For a C2C of 25 sent by the user to alias
                    // X, the title reads "C2C Bizum enviado a X".
                    var transaccionTipoContraparte = enviado ? "a" : "de";

                    // The counterpart is the other party from the user's side: the beneficiary
                    // when the user pays, otherwise the payer.
                    string contraparteAlias = soyOrdenante ? m.AliasBeneficiario : m.AliasOrdenante;

                    // The amount is negated when the user pays. An ImporteOperacion of 25 shows as
                    // -25 with IsPositive false, and as 25 with IsPositive true when received.
                    // Cuenta takes IbanOrdenante for C2C and IbanBeneficiario for every other
                    // type. COMERCIO titles come from the localized "CompraComercioBizum" format
                    // filled with the counterpart alias, and all other titles are built from the
                    // type, verb, preposition and alias.
                    BizumMovimientoViewModel _mov = new BizumMovimientoViewModel
                    {
                        Amount = new AmountViewModel
                        {
                            Amount = soyOrdenante ? Convert.ToDouble(-m.ImporteOperacion) : Convert.ToDouble(m.ImporteOperacion),
                            Currency = "€"
                        },
                        Concepto = m.ConceptoNormalizado,
                        Cuenta = m.IdentificacionTipoOperacion.TipoOperacion == TipoOperacion.C2C ? m.IbanOrdenante : m.IbanBeneficiario,
                        ReferenciaOperacionAsignada = m.ReferenciaOperacionAsignada,
                        IdTransaccion = m.IdTransaccion,
                        IdTransaccionExtremoAExtremo = m.IdTransaccionExtremoAExtremo,
                        Estado = m.EstadoConsultaOperaciones,
                        EstadoStr = MappingEstado(m.EstadoConsultaOperaciones, m.IdentificacionTipoOperacion.TipoOperacion),
                        ExisteContenidoAdicionalEnOperacion = m.ExisteContenidoAdicionalEnOperacion,
                        TipoPago = m.TipoPago,
                        AliasOrdenante = m.AliasOrdenante,
                        TelefonoOrdenante = m.NumeroMovilOrdenante,
                        AliasBeneficiario = m.AliasBeneficiario,
                        TelefonoBeneficiario = m.NumeroMovilBeneficiario,
                        IbanOrdenante = m.IbanOrdenante,
                        IdentificadorBeneficiarioBanco = m.IdentificadorBeneficiarioBanco,
                        IdentificacionOrdenanteBanco = m.IdentificacionOrdenanteBanco,
                        IbanBeneficiario = m.IbanBeneficiario,
                        IdentificacionTipoOperacion = m.IdentificacionTipoOperacion,
                        EsEnviada = enviado,
                        FechaOperacion = m.FechaHoraAltaOperacion.GetValueOrDefault(),
                        FechaHoraAsignacionEstadoUsuario = m.FechaHoraAsignacionEstadoUsuario.GetValueOrDefault(),
                        IsBizum = m.TipoPago == PagoType.GENERAL || m.TipoPago == PagoType.MERCHANT || m.TipoPago == PagoType.LOCALIZACION,
                        IsLoterias = m.TipoPago == PagoType.BONOLOTOS || m.TipoPago == PagoType.APUESTAS,
                        AplazableStr = null,
                        Aplazable = false,
                        ContraparteNombreBizum = soyOrdenante ? m.AliasBeneficiario : m.AliasOrdenante,
                        ContraparteTelefonoBizum = soyOrdenante ? m.NumeroMovilBeneficiario : m.NumeroMovilOrdenante,
                        IsC2ER = m.TipoPago == PagoType.COMERCIO,
                        IsPositive = (soyOrdenante ? -m.ImporteOperacion >= 0 : m.ImporteOperacion >= 0),
                        Title = m.TipoPago == PagoType.COMERCIO ? string.Format(_resource.GetText(Constants.GeneralNamespace, Constants.Shared, "CompraComercioBizum"),
                                                                            soyOrdenante ? m.AliasBeneficiario : m.AliasOrdenante) : $"{MappingTipoOperacion(m.IdentificacionTipoOperacion.TipoOperacion)} Bizum {transaccionTipoVerbo} {transaccionTipoContraparte} {contraparteAlias}",
                        Subtitle = GetSubtituloMovimiento(m, enviado, soyOrdenante),
                        Acciones = m.AccionesOperacion
                    };

                    listadoMovs.Add(_mov);
                }
            }

            return listadoMovs;
        }

        /// <summary>
        /// SP2P is labeled "Solicitud". Every other type shows its raw enum name in the title, for
        /// example "C2ER".
        /// </summary>
        private string MappingTipoOperacion(TipoOperacion tipoOperacion)
        {
            switch (tipoOperacion)
            {
                case TipoOperacion.SP2P:
                    return "Solicitud";

                default:
                    return tipoOperacion.ToString();
            }
        }
 

        /// <summary>
        /// Turns a state into a short label in the right grammatical gender. Any state not listed
        /// falls back to its enum name.
        /// </summary>
        private string MappingEstado(EstadoConsultasOperaciones estado, TipoOperacion tipoOperacion)
        {
            // The name is misleading: the flag only means the type is C2C, so it picks the
            // masculine form, and it says nothing about direction.
            var enviado = tipoOperacion == TipoOperacion.C2C;

            switch (estado)
            {
                case EstadoConsultasOperaciones.COM:
                    return enviado ? "Aceptado" : "Aceptada";

                case EstadoConsultasOperaciones.RJC_BENEF:
                case EstadoConsultasOperaciones.RJC_EXT:
                case EstadoConsultasOperaciones.RJC_PSEUDO:
                    return enviado ? "Rechazado" : "Rechazada";

                case EstadoConsultasOperaciones.ANL:
                    return enviado ? "Anulado" : "Anulada";

                // CD is the one state whose wording differs by type: "Anulado" for C2C, but
                // "Rechazada" for the others.
                case EstadoConsultasOperaciones.CD:
                    return tipoOperacion == TipoOperacion.C2C ? "Anulado" : "Rechazada";

                case EstadoConsultasOperaciones.CAD:
                    return enviado ? "Caducado" : "Caducada";

                case EstadoConsultasOperaciones.CAN:
                    return enviado ? "Cancelado" : "Cancelada";

                case EstadoConsultasOperaciones.DEV_FALTA_DE_FONDOS:
                case EstadoConsultasOperaciones.DEV_INCIDENCIAS:
                case EstadoConsultasOperaciones.DEV_NO_SOLVENCIA_ORDENANTE:
                case EstadoConsultasOperaciones.DEV_RECH_MOROSIDAD:
                case EstadoConsultasOperaciones.DEV_SIN_CAPACIDAD_CARGO:
                case EstadoConsultasOperaciones.DEV_UWC:
                    return enviado ? "Devuelto" : "Devuelta";

                // These eleven states are the same set that EstadosPendientes returns, so any
                // state added to one list needs adding to the other to stay consistent.
                case EstadoConsultasOperaciones.PEN_COND_ORDENANTE:
                case EstadoConsultasOperaciones.PEN_MOV_ORDENANTE:
                case EstadoConsultasOperaciones.PEN_SOL_BENEFICIARIO:
                case EstadoConsultasOperaciones.PEN_ENV_BENEF:
                case EstadoConsultasOperaciones.PEN_ENV_ORDENANTE:
                case EstadoConsultasOperaciones.PEN_RESPBENEFICIARIO:
                case EstadoConsultasOperaciones.ACTUALIZADO_DATOS:
                case EstadoConsultasOperaciones.PEN_EXTERNO_ORDENANTE:
                case EstadoConsultasOperaciones.PEN_SOL_ORDENANTE:
                case EstadoConsultasOperaciones.PDTEPAGOBENEF:
                case EstadoConsultasOperaciones.SV_NS:
                    return "Pendiente" ;

                case EstadoConsultasOperaciones.RJC_NLN:
                    return enviado ? "Fallido" : "Fallida";

                case EstadoConsultasOperaciones.PAGO_REGISTRADO_LOTERIAS:
                    return "Registrado apuesta";

                default:
                    return estado.ToString();
            }
        }

        /// <summary>
        /// Picks the second line shown under the title, based on payment type.
        /// </summary>
        private string GetSubtituloMovimiento(InformacionOperacionesDto mov, bool enviado, bool soyOrdenante)
        {            
            var tipoOperacion = mov.IdentificacionTipoOperacion.TipoOperacion;
            string subtituloMovimiento;

            var _resource = Mvx.IoCProvider.Resolve<MvvmCross.Localization.IMvxTextProvider>();

            switch (mov.TipoPago)
            {
                case PagoType.GENERAL:
                case PagoType.MERCHANT:
                case PagoType.LOCALIZACION:
                    {
                        // Bizum payment types show the concept as it is, with no "SinConcepto"
                        // fallback, so an empty concept gives an empty subtitle.
                        subtituloMovimiento = mov.ConceptoNormalizado;
                        break;
                    }
                // Commerce payments show the merchant or payer alias instead, matching the
                // counterpart used in the title.
                case PagoType.COMERCIO:
                    {
                        subtituloMovimiento = soyOrdenante ? mov.AliasBeneficiario : mov.AliasOrdenante;
                        break;
                    }
                case PagoType.APUESTAS:
                case PagoType.BONOLOTOS:
                    {
                        // Lottery items append the state label to the concept. A registered bet
                        // with concept "Primitiva" gives "Primitiva Registrado apuesta". With no
                        // concept, the localized "SinConcepto" text is used without a state label.
                        subtituloMovimiento = !string.IsNullOrEmpty(mov.ConceptoNormalizado) ? mov.ConceptoNormalizado + " " + MappingEstado(mov.EstadoConsultaOperaciones, mov.IdentificacionTipoOperacion.TipoOperacion) : _resource.GetText(Constants.GeneralNamespace, Constants.Shared, "SinConcepto");
                        break;
                    }
                default:
                    {
                        // Other types use the concept, or the "SinConcepto" text when it is null
                        // or empty.
                        subtituloMovimiento = !string.IsNullOrEmpty(mov.ConceptoNormalizado) ? mov.ConceptoNormalizado : _resource.GetText(Constants.GeneralNamespace, Constants.Shared, "SinConcepto");
                        break;
                    }
            }

            return subtituloMovimiento;
        }

        /// <summary>
        /// Uploads additional content for an operation, with no caching. The response passes
        /// through unchanged.
        /// </summary>
        public async Task<CargarContenidoBizumResponse> CargarContenidoBizum(CargarContenidoBizumRequest request)
        {
            IBizumComunService _bizumComunService = Mvx.IoCProvider.Resolve<IBizumComunService>();

            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _bizumComunService.CargarContenidoBizum(request));
            return result;
        }

        /// <summary>
        /// Downloads additional content for an operation, with no caching.
        /// </summary>
        public async Task<DescargarContenidoBizumResponse> DescargarContenidoBizum(DescargarContenidoBizumRequest request)
        {
            IBizumComunService _bizumComunService = Mvx.IoCProvider.Resolve<IBizumComunService>();

            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _bizumComunService.DescargarContenidoBizum(request));
            return result;
        }

        /// <summary>
        /// Returns a new list on each call, so callers may change it freely. It holds the same
        /// states that MappingEstado labels "Pendiente".
        /// </summary>
        public List<EstadoConsultasOperaciones> EstadosPendientes()
        {
            return new List<EstadoConsultasOperaciones>
            {
                EstadoConsultasOperaciones.ACTUALIZADO_DATOS,
                EstadoConsultasOperaciones.PEN_COND_ORDENANTE,
                EstadoConsultasOperaciones.PEN_ENV_BENEF,
                EstadoConsultasOperaciones.PEN_ENV_ORDENANTE,
                EstadoConsultasOperaciones.PEN_EXTERNO_ORDENANTE,
                EstadoConsultasOperaciones.PEN_MOV_ORDENANTE,
                EstadoConsultasOperaciones.PEN_RESPBENEFICIARIO,
                EstadoConsultasOperaciones.PEN_SOL_BENEFICIARIO,
                EstadoConsultasOperaciones.PEN_SOL_ORDENANTE,
                EstadoConsultasOperaciones.PDTEPAGOBENEF,
                EstadoConsultasOperaciones.SV_NS
            };
        }

        /// <summary>
        /// These are the two states that ConsultarAutorizacionesPendientesBizum filters on.
        /// </summary>
        public List<EstadoConsultasOperaciones> EstadosPendientesAutorizacion()
        {
            return new List<EstadoConsultasOperaciones>
            {
                EstadoConsultasOperaciones.PEN_MOV_ORDENANTE, 
                EstadoConsultasOperaciones.PEN_SOL_ORDENANTE
            };
        }

        /// <summary>
        /// Returns the user's Bizum accounts without those that EsCuentaEspecial matches. A null
        /// response or no accounts gives an empty list.
        /// </summary>
        public async Task<List<CuentaBizum>> ObtenerCuentasBizum()
        {
            IBizumComunService _bizumComunService = Mvx.IoCProvider.Resolve<IBizumComunService>();


            var cuentasBizum = await Mvx.IoCProvider.Resolve<ICacheService>()
                .GetDataNoCacheJaltatix(() => _bizumComunService.ObtenerCuentasBizum());
            var listadoCuentasValidas = new List<CuentaBizum>();

            // The null-conditional checks make sure a null response, or a response without
            // Cuentas, never reaches the loop.
            if (cuentasBizum?.Cuentas != null && cuentasBizum.Cuentas.Any())
            {
                foreach (var cuentaBizum in cuentasBizum?.Cuentas)
                {
                    if (!EsCuentaEspecial(cuentaBizum))
                    {
                        listadoCuentasValidas.Add(cuentaBizum);
                    }
                }
            }

            return listadoCuentasValidas;
        }
        /// <summary>
        /// Gets the ONG directory through a long-lived cache and maps it to contacts.
        /// </summary>
        public async Task<List<Contacto>> ConsultaListadoOngs()
        {
            ConsultaListadoOngsRequest request = new ConsultaListadoOngsRequest
            {
                SessionId = App.Usuario.PerfilBizum.CecaSesionId
            };
            IBizumComunService _bizumComunService = Mvx.IoCProvider.Resolve<IBizumComunService>();

            // The ONG list is not tied to the user code, so it uses a long cache lifetime and a
            // false flag, unlike the tiny-lifetime operations cache.
            var cuentasOngs = await Mvx.IoCProvider.Resolve<ICacheService>()
                .GetDataCacheJaltatix<ConsultaListadoOngsResponse>("contactos_listado_ongs.txt", Constants.CACHE_LONG, () => _bizumComunService.ConsultaListadoOngs(request), false);
            

            return MapListadoOngs(cuentasOngs.ListadoOng);            
        }
        /// <summary>
        /// A null or empty list gives an empty contact list.
        /// </summary>
        private List<Contacto> MapListadoOngs(List<OngBizum>? listadoOng)
        {
            var listadoOngs = new List<Contacto>();
            if (listadoOng != null && listadoOng.Any())
            {
                foreach (var ong in listadoOng)
                {
                    // The ONG alias is stored in the Telefono field, so the contact picker can
                    // treat an ONG like a phone contact.
                    var ongContacto = new Contacto
                    {
                        Alias = ong.AliasNombreOng,
                        Nombre = ong.NombreCompletoOng,
                        Telefono = ong.AliasOng
                    };

                    listadoOngs.Add(ongContacto);
                }
            }

            return listadoOngs;
        }

        /// <summary>
        /// Matches accounts with Modo "90" or "38" and Convenio 0 whose IBAN has "09" at character
        /// positions 14 and 15. For example, Modo "38" with Convenio 0 and those two characters
        /// equal to "09" returns true. Any other Modo or Convenio value returns false.
        /// </summary>
        private bool EsCuentaEspecial(CuentaBizum cuentaBizum)
        {
            if(cuentaBizum.Modo == "90" && cuentaBizum.Convenio == 0)
            {
                // A null IBAN makes the comparison null, which is not equal to "09", so the
                // account is kept.
                if (cuentaBizum?.Iban?.Substring(14, 2) == "09")
                    return true;
            }
                    
            if(cuentaBizum.Modo == "38" && cuentaBizum.Convenio == 0)
            {
                if (cuentaBizum?.Iban?.Substring(14, 2) == "09")
                    return true;
            }


            return false;
        }
    }
}
