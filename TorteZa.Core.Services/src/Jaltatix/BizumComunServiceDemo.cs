/*
 * Serves fixed sample data in place of a remote service. The class implements IBizumComunService,
 * and each method answers with a response built from literals, ignoring whatever request it is
 * given. Every method awaits PreExecute from BaseServiceDemo and then returns a newly built
 * response. The class has no fields, so it keeps nothing between calls, and a caller that edits a
 * returned object cannot affect what the next call returns. The sample data is cross-linked: the
 * user profile's main IBAN and its first two bank accounts reappear in the account list, so a flow
 * that chains a profile query into an account query finds matching records. The timestamps come
 * from DateTime.Now, so they differ on every call.
 */
#region  usings

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Models.ConsultaDatosUsuario;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

#endregion

// ReSharper disable once CheckNamespace

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// This is a demo implementation of IBizumComunService that returns fixed sample responses.
    /// Apart from the awaited PreExecute inherited from BaseServiceDemo, nothing here makes a call.
    /// The Refit [Body] attributes only matter on the interface; this class ignores every request
    /// argument.
    /// </summary>
    public class BizumComunServiceDemo : BaseServiceDemo, IBizumComunService
    {
        /// <summary>
        /// The upload is acknowledged without reading the request; any content is accepted and
        /// nothing is stored.
        /// </summary>
        public async Task<CargarContenidoBizumResponse> CargarContenidoBizum([Body] CargarContenidoBizumRequest request)
        {
            // Each method awaits PreExecute before returning, so whatever shared behaviour
            // BaseServiceDemo provides applies the same way in every demo call.
            await PreExecute();

            // Rejected set to false with an empty RejectedMessage is the success shape used by
            // most responses here. A caller that checks Rejected first takes the success path
            // whenever PreExecute completes. The request is never dereferenced, so even a null
            // request reaches this line without an exception.
            return new CargarContenidoBizumResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty
            };
        }

        /// <summary>
        /// This method always returns the same two entries, whatever the request contains.
        /// </summary>
        public async Task<ConsultaListadoOngsResponse> ConsultaListadoOngs([Body] ConsultaListadoOngsRequest request)
        {
            // If the task from PreExecute faults, await rethrows its exception here and the list
            // below is never built. The same holds in every method of this class: a failure in
            // PreExecute reaches the caller before any sample data is created.
            await PreExecute();

            // The two entries come back in this fixed order on every call. Only ListadoOng is
            // assigned, so Rejected and RejectedMessage keep whatever defaults
            // ConsultaListadoOngsResponse gives them, rather than the explicit false and empty
            // string set in CargarContenidoBizum. Code that adds or removes an entry changes the
            // count every caller sees, since no paging or filtering is applied.
            return new ConsultaListadoOngsResponse()
            {
                ListadoOng = new List<OngBizum>()
                {
                    new OngBizum()
                    {
                        // AliasOng holds the numeric identifier, while AliasNombreOng holds the
                        // display alias; the two field names are easy to swap.
                        AliasNombreOng= "aliasOngDemo1",
                        NombreCompletoOng="OngDemo1",
                        AliasOng="999999911742"
                    },
                    new OngBizum()
                    {
                        AliasNombreOng="aliasOngDemo2",
                        NombreCompletoOng="OngDemo2",
                        AliasOng="999999923455"
                    },
                }
            };
        }

        /// <summary>
        /// The returned profile is fixed. Its Iban matches the first entry of CuentasBancarias, and
        /// that first entry also appears in ObtenerCuentasBizum, so lookups across these demo
        /// responses line up. Email and Pin are empty strings rather than null.
        /// </summary>
        public async Task<ConsultarDatosUsuarioBizumResponse> ConsultarDatosUsuarioBizum([Body] ConsultarDatosUsuarioBizumRequest request)
        {
            // The await comes before the constants and the object initializer, so the profile is
            // only assembled once PreExecute completes. Nothing in this profile depends on the
            // clock, so the returned values are the same whenever the call finishes.
            await PreExecute();

            // These constants only supply underlying integer values for enum casts below. The
            // casts use the numbers as they stand, so the resulting members depend on how each
            // enum numbers its values, not on these names.
            const int ALTA = 0;
            // BAJA feeds two casts below, EstadoConsulta and MotivoBaja, so changing it changes
            // both fields at once, while ALTA feeds only TipoDocumento. With the values as they
            // stand, TipoDocumento gets underlying value 0 and the other two fields both get
            // underlying value 1.
            const int BAJA = 1;

            // The profile has one alias, of type TipoAlias.Movil, and three bank accounts in a
            // fixed order. Only the first two IBANs, ES4120850103911111111111 and
            // ES9220850103922222222222, also appear in ObtenerCuentasBizum. The third,
            // ES0320850103944444444444, exists only here, so a lookup from this list into the
            // account list finds no match for it. The NombreIban values here differ from the Alias
            // values ObtenerCuentasBizum gives the same IBANs, so the two sources join on IBAN,
            // not on name. VersionCondiciones is the string 13, not a number.
            return new ConsultarDatosUsuarioBizumResponse()
            {
                NombreUsuario = "Juan",
                ApellidosUsuario = "Fernandez Perez",
                Nick = "Juan F.P.",
                Dni = "55500016G",
                TipoDocumento = (DocumentoIdentidadTipo)ALTA,
                EstadoConsulta = (EstadoConsultaUsuarios)BAJA,
                MotivoBaja = (MotivoBaja)BAJA,
                Movil= "+34-654321987",
                Email = "",
                Iban="ES4120850103911111111111",
                Pin ="",
                VersionCondiciones ="13",
                Alias = new List<AliasBizum>()
                {
                    new AliasBizum()
                    {
                        // The registered alias is a different phone number from Movil above, so
                        // code that looks a user up by alias must not assume the two are equal.
                        Alias="+34-600000001",
                        Tipo=TipoAlias.Movil
                    }
                },
                CuentasBancarias = new List<CuentasBancariasUsuario>() {
                    new CuentasBancariasUsuario()
                    {
                        // The same IBAN is used for the user's main Iban above. If one is edited,
                        // edit the other to keep the demo profile consistent.
                        Iban="ES4120850103911111111111",
                        NombreIban="C.CTE2"
                    },
                    new CuentasBancariasUsuario()
                    {
                        Iban="ES9220850103922222222222",
                        NombreIban="C.CTE"
                    },
                    new CuentasBancariasUsuario()
                    {
                        Iban="ES0320850103944444444444",
                        NombreIban="C.CTE conjunta"
                    }
                },
                TieneNotificacionActivaBizumMovil = true,
                Rejected = false,
                RejectedMessage = string.Empty
            };
        }

        /// <summary>
        /// Returns twelve sample operations, each with exactly one action in AccionesOperacion.
        /// Notificar appears four times; ConfirmarRecibo, Rechazar and Anular appear twice each;
        /// Aceptar and Cobrar appear once. Every entry carries Valor PAGO whatever its
        /// TipoOperacion. Only the second entry has a different amount, 17.50 against 21.50 for all
        /// the rest. Rejected and Resultado are set explicitly, but RejectedMessage is not
        /// assigned, unlike in CargarContenidoBizum and the other profile and file responses, so it
        /// keeps the response type's default.
        /// </summary>
        public async Task<ConsultarOperacionesBizumResponse> ConsultarOperacionesBizum([Body] ConsultarOperacionesBizumRequest request)
        {
            // The response here is a fixed list that ignores the request, so no filtering or
            // paging in the request changes what comes back.
            ConsultarOperacionesBizumResponse response = new ConsultarOperacionesBizumResponse()
            {
                Rejected = false,
                Resultado=true,
                InformacionOperaciones= new System.Collections.Generic.List<InformacionOperacionesDto>()
                {
                    new InformacionOperacionesDto()
                    {
                        // Several entries repeat the same data and differ only in state, operation
                        // type and their single action, so one list shows every AccionOperacion
                        // the screen has to render. From the second entry on, all entries share
                        // the reference Q12332, so code that keys entries on
                        // ReferenciaOperacionAsignada will treat them as duplicates.
                        ReferenciaOperacionAsignada="Q123456",
                        IdTransaccion="Notprovided",
                        TipoPago=PagoType.Normal,
                        ImporteOperacion=(decimal)21.50,
                        DescripcionCortaEsquemaCodificacionOrdenante="Idbe",
                        AliasOrdenante="NombreDemo A.B.",
                        NumeroMovilOrdenante="+34-612123456",
                        IbanOrdenante="ES0020850000000000000001",
                        InstitucionFinancieraOrdenante="Cazres2zxxx",
                        InstitucionFinancieraBeneficiario="Cazres2zxxx",
                        IdentificadorBeneficiarioBanco="12345222",
                        DescripcionCortaEsquemaCodificacion="Idbe",
                        AliasBeneficiario="NombreDemo C.D.",
                        NumeroMovilBeneficiario="+34-633444555",
                        ConceptoNormalizado="ConceptoDemo",
                        EstadoConsultaOperaciones=EstadoConsultasOperaciones.SolicitudAceptada,
                        FechaHoraAsignacionEstadoUsuario=DateTime.Now.AddHours(-1),
                        FechaHoraAltaOperacion=DateTime.Now.AddHours(-1),
                        IdentificacionTipoOperacion=new IdentificacionTipoOperacion()
                        {
                            TipoOperacion=TipoOperacion.SolicitudPago,
                            Valor="PAGO"
                        },
                        ExisteContenidoAdicionalEnOperacion=false,
                        AccionesOperacion=new System.Collections.Generic.List<AccionOperacion>()
                        {
                            AccionOperacion.Notificar
                        }
                    },

                    new InformacionOperacionesDto()
                    {
                        ReferenciaOperacionAsignada="Q12332",
                        IdTransaccion="Notprovided",
                        TipoPago=PagoType.Normal,
                        ImporteOperacion=(decimal)17.50,
                        DescripcionCortaEsquemaCodificacionOrdenante="Idbe",
                        AliasOrdenante="NombreDemo A.B.",
                        NumeroMovilOrdenante="+34-612123456",
                        IbanOrdenante="ES0020850000000000000001",
                        InstitucionFinancieraOrdenante="Cazres2zxxx",
                        InstitucionFinancieraBeneficiario="Cazres2zxxx",
                        IdentificadorBeneficiarioBanco="12345222",
                        DescripcionCortaEsquemaCodificacion="Idbe",
                        AliasBeneficiario="NombreDemo C.D.",
                        NumeroMovilBeneficiario="+34-633444555",
                        ConceptoNormalizado="ConceptoDemo",
                        EstadoConsultaOperaciones=EstadoConsultasOperaciones.AceptadaAnulable,
                        FechaHoraAsignacionEstadoUsuario=DateTime.Now.AddHours(-1),
                        FechaHoraAltaOperacion=DateTime.Now.AddHours(-1),
                        IdentificacionTipoOperacion=new IdentificacionTipoOperacion()
                        {
                            TipoOperacion=TipoOperacion.Pago,
                            Valor="PAGO"
                        },
                        ExisteContenidoAdicionalEnOperacion=false,
                        AccionesOperacion=new System.Collections.Generic.List<AccionOperacion>()
                        {
                            AccionOperacion.Anular
                        }
                    },

                    new InformacionOperacionesDto()
                    {
                        ReferenciaOperacionAsignada="Q12332",
                        IdTransaccion="Notprovided",
                        TipoPago=PagoType.Normal,
                        ImporteOperacion=(decimal)21.50,
                        DescripcionCortaEsquemaCodificacionOrdenante="Idbe",
                        AliasOrdenante="NombreDemo A.B.",
                        NumeroMovilOrdenante="+34-612123456",
                        IbanOrdenante="ES0020850000000000000001",
                        InstitucionFinancieraOrdenante="Cazres2zxxx",
                        InstitucionFinancieraBeneficiario="Cazres2zxxx",
                        IdentificadorBeneficiarioBanco="12345222",
                        DescripcionCortaEsquemaCodificacion="Idbe",
                        AliasBeneficiario="NombreDemo C.D.",
                        NumeroMovilBeneficiario="+34-633444555",
                        ConceptoNormalizado="ConceptoDemo",
                        EstadoConsultaOperaciones=EstadoConsultasOperaciones.SolicitudAceptada,
                        FechaHoraAsignacionEstadoUsuario=DateTime.Now.AddHours(-1),
                        FechaHoraAltaOperacion=DateTime.Now.AddHours(-1),
                        IdentificacionTipoOperacion=new IdentificacionTipoOperacion()
                        {
                            TipoOperacion=TipoOperacion.SolicitudPago,
                            Valor="PAGO"
                        },
                        ExisteContenidoAdicionalEnOperacion=false,
                        AccionesOperacion=new System.Collections.Generic.List<AccionOperacion>()
                        {
                           AccionOperacion.ConfirmarRecibo
                        }
                    },

                    new InformacionOperacionesDto()
                    {
                        ReferenciaOperacionAsignada="Q12332",
                        IdTransaccion="Notprovided",
                        TipoPago=PagoType.Normal,
                        ImporteOperacion=(decimal)21.50,
                        DescripcionCortaEsquemaCodificacionOrdenante="Idbe",
                        AliasOrdenante="NombreDemo A.B.",
                        NumeroMovilOrdenante="+34-612123456",
                        IbanOrdenante="ES0020850000000000000001",
                        InstitucionFinancieraOrdenante="Cazres2zxxx",
                        InstitucionFinancieraBeneficiario="Cazres2zxxx",
                        IdentificadorBeneficiarioBanco="12345222",
                        DescripcionCortaEsquemaCodificacion="Idbe",
                        AliasBeneficiario="NombreDemo C.D.",
                        NumeroMovilBeneficiario="+34-633444555",
                        ConceptoNormalizado="ConceptoDemo",
                        EstadoConsultaOperaciones=EstadoConsultasOperaciones.SolicitudAceptada,
                        FechaHoraAsignacionEstadoUsuario=DateTime.Now.AddHours(-1),
                        FechaHoraAltaOperacion=DateTime.Now.AddHours(-1),
                        IdentificacionTipoOperacion=new IdentificacionTipoOperacion()
                        {
                            TipoOperacion=TipoOperacion.SolicitudPago,
                            Valor="PAGO"
                        },
                        ExisteContenidoAdicionalEnOperacion=false,
                        AccionesOperacion=new System.Collections.Generic.List<AccionOperacion>()
                        {
                           AccionOperacion.Rechazar
                        }
                    },

                    new InformacionOperacionesDto()
                    {
                        ReferenciaOperacionAsignada="Q12332",
                        IdTransaccion="Notprovided",
                        TipoPago=PagoType.Normal,
                        ImporteOperacion=(decimal)21.50,
                        DescripcionCortaEsquemaCodificacionOrdenante="Idbe",
                        AliasOrdenante="NombreDemo A.B.",
                        NumeroMovilOrdenante="+34-612123456",
                        IbanOrdenante="ES0020850000000000000001",
                        InstitucionFinancieraOrdenante="Cazres2zxxx",
                        InstitucionFinancieraBeneficiario="Cazres2zxxx",
                        IdentificadorBeneficiarioBanco="12345222",
                        DescripcionCortaEsquemaCodificacion="Idbe",
                        AliasBeneficiario="NombreDemo C.D.",
                        NumeroMovilBeneficiario="+34-633444555",
                        ConceptoNormalizado="ConceptoDemo",
                        EstadoConsultaOperaciones=EstadoConsultasOperaciones.SolicitudAceptada,
                        FechaHoraAsignacionEstadoUsuario=DateTime.Now.AddHours(-1),
                        FechaHoraAltaOperacion=DateTime.Now.AddHours(-1),
                        IdentificacionTipoOperacion=new IdentificacionTipoOperacion()
                        {
                            TipoOperacion=TipoOperacion.Pago,
                            Valor="PAGO"
                        },
                        ExisteContenidoAdicionalEnOperacion=false,
                        AccionesOperacion=new System.Collections.Generic.List<AccionOperacion>()
                        {
                           AccionOperacion.Aceptar
                        }
                    },

                    new InformacionOperacionesDto()
                    {
                        ReferenciaOperacionAsignada="Q12332",
                        IdTransaccion="Notprovided",
                        TipoPago=PagoType.Normal,
                        ImporteOperacion=(decimal)21.50,
                        DescripcionCortaEsquemaCodificacionOrdenante="Idbe",
                        AliasOrdenante="NombreDemo A.B.",
                        NumeroMovilOrdenante="+34-612123456",
                        IbanOrdenante="ES0020850000000000000001",
                        InstitucionFinancieraOrdenante="Cazres2zxxx",
                        InstitucionFinancieraBeneficiario="Cazres2zxxx",
                        IdentificadorBeneficiarioBanco="12345222",
                        DescripcionCortaEsquemaCodificacion="Idbe",
                        AliasBeneficiario="NombreDemo C.D.",
                        NumeroMovilBeneficiario="+34-633444555",
                        ConceptoNormalizado="ConceptoDemo",
                        EstadoConsultaOperaciones=EstadoConsultasOperaciones.SolicitudAceptada,
                        FechaHoraAsignacionEstadoUsuario=DateTime.Now.AddHours(-1),
                        FechaHoraAltaOperacion=DateTime.Now.AddHours(-1),
                        IdentificacionTipoOperacion=new IdentificacionTipoOperacion()
                        {
                            TipoOperacion=TipoOperacion.Pago,
                            Valor="PAGO"
                        },
                        ExisteContenidoAdicionalEnOperacion=false,
                        AccionesOperacion=new System.Collections.Generic.List<AccionOperacion>()
                        {
                           AccionOperacion.Cobrar
                        }
                    },

                    new InformacionOperacionesDto()
                    {
                        ReferenciaOperacionAsignada="Q12332",
                        IdTransaccion="Notprovided",
                        TipoPago=PagoType.Normal,
                        ImporteOperacion=(decimal)21.50,
                        DescripcionCortaEsquemaCodificacionOrdenante="Idbe",
                        AliasOrdenante="NombreDemo A.B.",
                        NumeroMovilOrdenante="+34-612123456",
                        IbanOrdenante="ES0020850000000000000001",
                        InstitucionFinancieraOrdenante="Cazres2zxxx",
                        InstitucionFinancieraBeneficiario="Cazres2zxxx",
                        IdentificadorBeneficiarioBanco="12345222",
                        DescripcionCortaEsquemaCodificacion="Idbe",
                        AliasBeneficiario="NombreDemo C.D.",
                        NumeroMovilBeneficiario="+34-633444555",
                        ConceptoNormalizado="ConceptoDemo",
                        EstadoConsultaOperaciones=EstadoConsultasOperaciones.SolicitudAceptada,
                        FechaHoraAsignacionEstadoUsuario=DateTime.Now.AddHours(-1),
                        FechaHoraAltaOperacion=DateTime.Now.AddHours(-1),
                        IdentificacionTipoOperacion=new IdentificacionTipoOperacion()
                        {
                            TipoOperacion=TipoOperacion.SolicitudPago,
                            Valor="PAGO"
                        },
                        ExisteContenidoAdicionalEnOperacion=false,
                        AccionesOperacion=new System.Collections.Generic.List<AccionOperacion>()
                        {
                           AccionOperacion.ConfirmarRecibo
                        }
                    },

                    new InformacionOperacionesDto()
                    {
                        ReferenciaOperacionAsignada="Q12332",
                        IdTransaccion="Notprovided",
                        TipoPago=PagoType.Normal,
                        ImporteOperacion=(decimal)21.50,
                        DescripcionCortaEsquemaCodificacionOrdenante="Idbe",
                        AliasOrdenante="NombreDemo A.B.",
                        NumeroMovilOrdenante="+34-612123456",
                        IbanOrdenante="ES0020850000000000000001",
                        InstitucionFinancieraOrdenante="Cazres2zxxx",
                        InstitucionFinancieraBeneficiario="Cazres2zxxx",
                        IdentificadorBeneficiarioBanco="12345222",
                        DescripcionCortaEsquemaCodificacion="Idbe",
                        AliasBeneficiario="NombreDemo C.D.",
                        NumeroMovilBeneficiario="+34-633444555",
                        ConceptoNormalizado="ConceptoDemo",
                        EstadoConsultaOperaciones=EstadoConsultasOperaciones.SolicitudAceptada,
                        FechaHoraAsignacionEstadoUsuario=DateTime.Now.AddHours(-1),
                        FechaHoraAltaOperacion=DateTime.Now.AddHours(-1),
                        IdentificacionTipoOperacion=new IdentificacionTipoOperacion()
                        {
                            TipoOperacion=TipoOperacion.SolicitudPago,
                            Valor="PAGO"
                        },
                        ExisteContenidoAdicionalEnOperacion=false,
                        AccionesOperacion=new System.Collections.Generic.List<AccionOperacion>()
                        {
                           AccionOperacion.Rechazar
                        }
                    },

                    new InformacionOperacionesDto()
                    {
                        ReferenciaOperacionAsignada="Q12332",
                        IdTransaccion="Notprovided",
                        TipoPago=PagoType.Normal,
                        ImporteOperacion=(decimal)21.50,
                        DescripcionCortaEsquemaCodificacionOrdenante="Idbe",
                        AliasOrdenante="NombreDemo A.B.",
                        NumeroMovilOrdenante="+34-612123456",
                        IbanOrdenante="ES0020850000000000000001",
                        InstitucionFinancieraOrdenante="Cazres2zxxx",
                        InstitucionFinancieraBeneficiario="Cazres2zxxx",
                        IdentificadorBeneficiarioBanco="12345222",
                        DescripcionCortaEsquemaCodificacion="Idbe",
                        AliasBeneficiario="NombreDemo C.D.",
                        NumeroMovilBeneficiario="+34-633444555",
                        ConceptoNormalizado="ConceptoDemo",
                        EstadoConsultaOperaciones=EstadoConsultasOperaciones.AceptadaAnulable,
                        FechaHoraAsignacionEstadoUsuario=DateTime.Now.AddHours(-1),
                        FechaHoraAltaOperacion=DateTime.Now.AddHours(-1),
                        IdentificacionTipoOperacion=new IdentificacionTipoOperacion()
                        {
                            TipoOperacion=TipoOperacion.Pago,
                            Valor="PAGO"
                        },
                        ExisteContenidoAdicionalEnOperacion=false,
                        AccionesOperacion=new System.Collections.Generic.List<AccionOperacion>()
                        {
                            AccionOperacion.Anular
                        }
                    },

                    new InformacionOperacionesDto()
                    {
                        ReferenciaOperacionAsignada="Q12332",
                        IdTransaccion="Notprovided",
                        TipoPago=PagoType.Normal,
                        ImporteOperacion=(decimal)21.50,
                        DescripcionCortaEsquemaCodificacionOrdenante="Idbe",
                        AliasOrdenante="NombreDemo A.B.",
                        NumeroMovilOrdenante="+34-612123456",
                        IbanOrdenante="ES0020850000000000000001",
                        InstitucionFinancieraOrdenante="Cazres2zxxx",
                        InstitucionFinancieraBeneficiario="Cazres2zxxx",
                        IdentificadorBeneficiarioBanco="12345222",
                        DescripcionCortaEsquemaCodificacion="Idbe",
                        AliasBeneficiario="NombreDemo C.D.",
                        NumeroMovilBeneficiario="+34-633444555",
                        ConceptoNormalizado="ConceptoDemo",
                        EstadoConsultaOperaciones=EstadoConsultasOperaciones.SolicitudAceptada,
                        FechaHoraAsignacionEstadoUsuario=DateTime.Now.AddHours(-1),
                        FechaHoraAltaOperacion=DateTime.Now.AddHours(-1),
                        IdentificacionTipoOperacion=new IdentificacionTipoOperacion()
                        {
                            TipoOperacion=TipoOperacion.SolicitudPago,
                            Valor="PAGO"
                        },
                        ExisteContenidoAdicionalEnOperacion=false,
                        AccionesOperacion=new System.Collections.Generic.List<AccionOperacion>()
                        {
                            AccionOperacion.Notificar
                        }
                    },

                    new InformacionOperacionesDto()
                    {
                        ReferenciaOperacionAsignada="Q12332",
                        IdTransaccion="Notprovided",
                        TipoPago=PagoType.Normal,
                        ImporteOperacion=(decimal)21.50,
                        DescripcionCortaEsquemaCodificacionOrdenante="Idbe",
                        AliasOrdenante="NombreDemo A.B.",
                        NumeroMovilOrdenante="+34-612123456",
                        IbanOrdenante="ES0020850000000000000001",
                        InstitucionFinancieraOrdenante="Cazres2zxxx",
                        InstitucionFinancieraBeneficiario="Cazres2zxxx",
                        IdentificadorBeneficiarioBanco="12345222",
                        DescripcionCortaEsquemaCodificacion="Idbe",
                        AliasBeneficiario="NombreDemo C.D.",
                        NumeroMovilBeneficiario="+34-633444555",
                        ConceptoNormalizado="ConceptoDemo",
                        EstadoConsultaOperaciones=EstadoConsultasOperaciones.SolicitudAceptada,
                        FechaHoraAsignacionEstadoUsuario=DateTime.Now.AddHours(-1),
                        FechaHoraAltaOperacion=DateTime.Now.AddHours(-1),
                        IdentificacionTipoOperacion=new IdentificacionTipoOperacion()
                        {
                            TipoOperacion=TipoOperacion.SolicitudPago,
                            Valor="PAGO"
                        },
                        ExisteContenidoAdicionalEnOperacion=false,
                        AccionesOperacion=new System.Collections.Generic.List<AccionOperacion>()
                        {
                            AccionOperacion.Notificar
                        }
                    },

                    new InformacionOperacionesDto()
                    {
                        ReferenciaOperacionAsignada="Q12332",
                        IdTransaccion="Notprovided",
                        TipoPago=PagoType.Normal,
                        ImporteOperacion=(decimal)21.50,
                        DescripcionCortaEsquemaCodificacionOrdenante="Idbe",
                        AliasOrdenante="NombreDemo A.B.",
                        NumeroMovilOrdenante="+34-612123456",
                        IbanOrdenante="ES0020850000000000000001",
                        InstitucionFinancieraOrdenante="Cazres2zxxx",
                        InstitucionFinancieraBeneficiario="Cazres2zxxx",
                        IdentificadorBeneficiarioBanco="12345222",
                        DescripcionCortaEsquemaCodificacion="Idbe",
                        AliasBeneficiario="NombreDemo C.D.",
                        NumeroMovilBeneficiario="+34-633444555",
                        ConceptoNormalizado="ConceptoDemo",
                        EstadoConsultaOperaciones=EstadoConsultasOperaciones.SolicitudAceptada,
                        FechaHoraAsignacionEstadoUsuario=DateTime.Now.AddHours(-1),
                        FechaHoraAltaOperacion=DateTime.Now.AddHours(-1),
                        IdentificacionTipoOperacion=new IdentificacionTipoOperacion()
                        {
                            TipoOperacion=TipoOperacion.SolicitudPago,
                            Valor="PAGO"
                        },
                        ExisteContenidoAdicionalEnOperacion=false,
                        AccionesOperacion=new System.Collections.Generic.List<AccionOperacion>()
                        {
                            AccionOperacion.Notificar
                        }
                    },
                }
            };
                
                
            
            // In this method the response, including every DateTime.Now timestamp, is built before
            // PreExecute is awaited, so any delay PreExecute adds makes those timestamps older
            // than the moment the caller receives them. Every other method here awaits PreExecute
            // first.
            await PreExecute();

            // Each call returns new entry objects and a new list, so callers may sort or edit them
            // without affecting the next call. Each DateTime.Now.AddHours(-1) is evaluated
            // separately while the list is built, so the two timestamps within one entry, and
            // those across entries, can differ by a few ticks and need not compare equal. State
            // and action line up: the two AceptadaAnulable entries are exactly the two whose
            // action is Anular, and every other entry is SolicitudAceptada.
            return response;
        }

        /// <summary>
        /// The file is returned inline as a string in the response rather than as a stream. The
        /// request is not read, so every download gives the same file.
        /// </summary>
        public async Task<DescargarContenidoBizumResponse> DescargarContenidoBizum([Body] DescargarContenidoBizumRequest request)
        {
            // The request is not passed to PreExecute or read anywhere below, so nothing about it,
            // including a null value, affects what this call returns.
            await PreExecute();

            // The 0 is cast straight to EstadoContenidoType, so the status returned is whatever
            // member has underlying value 0 in that enum.
            const int GENERADO_OK = 0;

            // Fichero is a fixed string literal, so every call returns identical content.
            // NombreFichero carries no extension; the file type is only in ExtensionFichero, so a
            // caller that saves the file has to join the two. Replacing the literal means keeping
            // ExtensionFichero consistent with the new content. EstadoResultadoOperacion holds
            // underlying value 0 alongside Rejected false, so both fields report the same fixed
            // outcome on every call.
            return new DescargarContenidoBizumResponse()
            {
                Rejected = false,
                RejectedMessage = string.Empty,
                EstadoResultadoOperacion= (EstadoContenidoType)GENERADO_OK,
                Fichero = "iVBORw0KGgoAAAANSUhEUgAAAKAAAABuCAIAAAAvT4++AAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsMAAA7DAcdvqGQAAAEHSURBVHhe7ccxDQAACMAw/MtAHTL4J2FZ0qczezHjI8NHho8MHxk+Mnxk+MjwkeEjw0eGjwwfGT4yfGT4yPCR4SPDR4aPDB8ZPjJ8ZPjI8JHhI8NHho8MHxk+Mnxk+MjwkeEjw0eGjwwfGT4yfGT4yPCR4SPDR4aPDB8ZPjJ8ZPjI8JHhI8NHho8MHxk+Mnxk+MjwkeEjw0eGjwwfGT4yfGT4yPCR4SPDR4aPDB8ZPjJ8ZPjI8JHhI8NHho8MHxk+Mnxk+MjwkeEjw0eGjwwfGT4yfGT4yPCR4SPDR4aPDB8ZPjJ8ZPjI8JHhI8NHho8MHxk+Mnxk+MjwkeEjw0eGjwwfGT4mew9XydWoW1lFRgAAAABJRU5ErkJggg==",
                NombreFichero = "NombreFicheroDescargado",
                ExtensionFichero = "png"
            };
        }

        /// <summary>
        /// Unlike the other methods, this one takes no request. Both IBANs also appear in the user
        /// profile's CuentasBancarias, and Numero is each IBAN without its first four characters.
        /// For example, ES41 followed by 20850103911111111111 gives 20850103911111111111.
        /// </summary>
        public async Task<ObtenerCuentasBizumResponse> ObtenerCuentasBizum()
        {
            // Awaited before the accounts are built, so the DateTime.Now values in Fecha are read
            // after PreExecute completes. They reflect the moment the response is assembled rather
            // than the moment the call began.
            await PreExecute();

            // Two accounts come back in a fixed order, matching the first two CuentasBancarias
            // entries of the user profile. Numero follows the rule in the summary: dropping ES92
            // from ES9220850103922222222222 gives 20850103922222222222 for the second account, so
            // an edit to an Iban here needs the matching Numero edit. Convenio, Modo and
            // CodigoMoneda are the same on both accounts. Both accounts are marked consultable and
            // operable, so a filter on either flag keeps them both.
            return new ObtenerCuentasBizumResponse()
            {
                Cuentas = new List<CuentaBizum>()
                {
                        new CuentaBizum()
                        {
                            // Fecha uses DateTime.Now, so the balance date changes on every call.
                            // Disponible and SaldoCapital are independent sample values with no
                            // relation enforced between them.
                            Alias = "AliasCuentaDemo",
                            CodigoMoneda = "EU",
                            Convenio = 1,
                            Disponible = 100,
                            Iban = "ES4120850103911111111111",
                            Modo = "123456",
                            Numero = "20850103911111111111",
                            SaldoCapital=1000,
                            Fecha=DateTime.Now,
                            EsConsultable=true,
                            EsOperable=true
                        },
                        new CuentaBizum()
                        {
                            Alias = "AliasCuenta2Demo",
                            CodigoMoneda = "EU",
                            Convenio = 1,
                            Disponible = 1300,
                            Iban = "ES9220850103922222222222",
                            Modo = "123456",
                            Numero = "20850103922222222222",
                            SaldoCapital=1400,
                            Fecha=DateTime.Now,
                            EsConsultable=true,
                            EsOperable=true
                        }
                }
            };
        }
    }
}
