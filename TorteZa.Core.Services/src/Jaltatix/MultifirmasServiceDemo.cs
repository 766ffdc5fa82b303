/*
 * Answers the multi-signature service interface with fixed data, without reaching any backend:
 * each of the eleven methods builds a new, fully populated response from literals and shared demo
 * constants, awaits the inherited PreExecute, and returns that object. No method reads its request
 * or id arguments, and the class has no fields, so calls share no state and can run in any order.
 * Deleting or finishing an operation does not change what the listing methods return later.
 * Timestamps come from DateTime.Now when each response is built, so they move between calls while
 * ids, amounts and texts stay the same.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    #pragma warning disable CS1591

    /// <summary>
    /// Takes PreExecute from BaseServiceDemo and implements IMultifirmasService, so it can be
    /// injected wherever that interface is expected. The Refit attributes on the parameters repeat
    /// the interface signatures and have no effect on these bodies, which never read the arguments.
    /// </summary>
    public class MultifirmasServiceDemo : BaseServiceDemo, IMultifirmasService
    {
        /// <summary>
        /// Reports a finished, accepted signature whatever the request holds: EstadoFirma is
        /// FinalizadoRealizado, Rejected is false and RejectedMessage is an empty string rather
        /// than null.
        /// </summary>
        public async Task<FinalizarOperacionMultifirmasResponse> FinalizarOperacionMultifirmas([Body]FinalizarOperacionRequest request)
        {
            var response = new FinalizarOperacionMultifirmasResponse
            {
                EstadoFirma = EstadoFirmaEnum.FinalizadoRealizado,
                Mensaje = "La operación de multifirmas se ha realizado realizado correctamente",
                Rejected = false,
                RejectedMessage = string.Empty,
                Titulo = "Operación Aceptada Correctamente"
            };
            // The response is complete before PreExecute runs. If PreExecute throws, the exception
            // propagates from this await and the built response is dropped.
            await PreExecute();
            // Task.FromResult gives an already completed task, so this await ends at once and
            // returns the object built above. No further asynchronous work follows PreExecute.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Has the same outcome as FinalizarOperacionMultifirmas: state FinalizadoRealizado and not
        /// rejected. It uses the V2 response type, with its own Titulo and a Mensaje that sends the
        /// user to check each operation on its own.
        /// </summary>
        public async Task<FinalizarOperacionMultifirmasV2Response> FinalizarOperacionMultifirmasV2([Body]FinalizarOperacionRequest request)
        {
            var response = new FinalizarOperacionMultifirmasV2Response
            {
                EstadoFirma = EstadoFirmaEnum.FinalizadoRealizado,
                Mensaje = "Debes verificar el estado de cada operación de manera individual en el siguiente enlace",
                Rejected = false,
                RejectedMessage = string.Empty,
                Titulo = "¡Tu firma ha sido procesada!"
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// idOperacion is not used, so every id returns the same document. Justificante is decoded
        /// from DemoConstants.FicheroDemoBase64 on each call, which gives a new byte array each
        /// time. Convert.FromBase64String throws FormatException if that constant is not valid
        /// Base64, and the error appears before PreExecute is reached.
        /// </summary>
        public async Task<GetJustificanteMultifirmasResponse> GetJustificanteMultifirmas([AliasAs("idOperacion")]Guid idOperacion)
        {
            var response = new GetJustificanteMultifirmasResponse
            {
                RejectedMessage = string.Empty,
                Rejected = false,
                Justificante = Convert.FromBase64String(DemoConstants.FicheroDemoBase64),
                Nombre = "DEMOJustificante.pdf"
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns one batch whatever the query contains. IdOperacionLote is parsed from a fixed
        /// literal, so repeated calls report the same batch id. FechaCreacion (now minus five days)
        /// and FechaEjecucion (now) follow the clock.
        /// </summary>
        public async Task<GetOperacionesLoteMultifirmasResponse> GetOperacionesLoteMultifirmas([Query] GetOperacionesLoteMultifirmasRequest request)
        {
            var response = new GetOperacionesLoteMultifirmasResponse
            {
                LotesOperaciones = new List<OperacionLoteDto>
                {
                    new OperacionLoteDto
                    {
                        // The batch is Enviado while its two operations are OK and Pendiente. Each
                        // state is set on its own and none is derived from another.
                        Estado = EstadoMultifirmaEnum.Enviado,
                        IdOperacionLote = Guid.Parse("08f5abac-6ff5-44e9-833b-904678638971"),
                        FechaCreacion = DateTime.Now.AddDays(-5),
                        FechaEjecucion = DateTime.Now,
                        NombreCreador = "Usuario Demo",
                        Operaciones = new List<OperacionesDto>
                        {
                            new OperacionesDto
                            {
                                // Both operations use Guid.Empty as IdOperacion, so a caller
                                // cannot tell them apart by that field. The second operation swaps
                                // the first one's ProductoOrigen and ProductoDestino.
                                Estado = EstadoEjecucionEnum.OK,
                                FechaCreacion = DateTime.Now.AddMonths(-1),
                                FechaEjecucion = DateTime.Now,
                                IdOperacion = Guid.Empty,
                                Importe = 2,
                                LabelTipoOperacion = "Transferencia Sepa",
                                MensajeError = string.Empty,
                                Moneda = "EUR",
                                Ordenante = "Usuario Demo",
                                ProductoDestino = "11111111110111111111",
                                ProductoOrigen = "22222222220322222222",
                                TipoOperacionFirma = "DIG_Transferencia_Sepa"
                            },
                            new OperacionesDto
                            {
                                Estado = EstadoEjecucionEnum.Pendiente,
                                FechaCreacion = DateTime.Now.AddMonths(-2),
                                FechaEjecucion = DateTime.Now,
                                IdOperacion = Guid.Empty,
                                Importe = 5,
                                LabelTipoOperacion = "Transferencia Inmedia",
                                MensajeError = string.Empty,
                                Moneda = "EUR",
                                Ordenante = "Usuario Demo",
                                ProductoDestino = "22222222220322222222",
                                ProductoOrigen = "11111111110111111111",
                                TipoOperacionFirma = "DIG_Transferencia_Inmediata"
                            }
                        }
                    }
                }
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Unlike the batch listing, IdOperacion here is a string. Guid.Empty.ToString() gives
        /// "00000000-0000-0000-0000-000000000000" for both entries.
        /// </summary>
        public async Task<GetOperacionesSinLoteMultifirmasResponse> GetOperacionesSinLoteMultifirmas()
        {
            // These constants feed Importe: 15 for the first entry and 26 for the second.
            const int valor1 = 15;
            const int val2 = 26;
            var response = new GetOperacionesSinLoteMultifirmasResponse
            {
                Operaciones = new List<OperacionSinLoteDto>
                {
                    new OperacionSinLoteDto
                    {
                        // Creation dates are computed on each call from DateTime.Now: the first
                        // entry is 5 days old and the second 35 days old. The two entries swap
                        // origin and destination products.
                        ProductoOrigen = "33333333330633333333",
                        ProductoDestino = "44444444444444444444",
                        Ordenante = "Demo Usuario",
                        Concepto = "operacoion demo1",
                        FechaCreacion = DateTime.Now.AddDays(-5),
                        IdOperacion = Guid.Empty.ToString(),
                        Importe = valor1,
                        LabelTipoOperacion = "Transferencia Inmediata",
                        Moneda = "EUR",
                        NombreBeneficiario = "Usuario Demo",
                        TipoOperacion = "DIG_Transferencia_Inmediata"
                    },
                    new OperacionSinLoteDto
                    {
                        ProductoOrigen = "44444444444444444444",
                        ProductoDestino = "33333333330633333333",
                        Ordenante = "Demo Usuario",
                        Concepto = "operacoion demo1",
                        FechaCreacion = DateTime.Now.AddDays(-35),
                        IdOperacion = Guid.Empty.ToString(),
                        Importe = val2,
                        LabelTipoOperacion = "Transferencia Sepa",
                        Moneda = "EUR",
                        NombreBeneficiario = "Usuario Demo",
                        TipoOperacion = "DIG_Transferencia_Sepa"
                    }
                }
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Starts nothing: the request is ignored, Error is false and Mensaje is empty. IdOperacion
        /// and UrlFirma are constants, so two calls return the same id.
        /// </summary>
        public async Task<IniciarOperacionMultifirmasResponse> IniciarOperacionMultifirmas([Query]IniciarOperacionMultifirmasRequest request)
        {
            var response = new IniciarOperacionMultifirmasResponse
            {
                Error = false,
                Mensaje = string.Empty,
                UrlFirma = "https://www.dummy.com/dummyurl",
                IdOperacion = "c0d1b979-2d7b-4e3a-a6f7-b24a77793cc4",
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// The counters are literals, not totals. Summing OperacionesAjenasUsuario over the holders
        /// gives 2 + 0 = 2, while the top-level value is 0. OperacionesUsuario happens to match at
        /// 2 + 0 = 2.
        /// </summary>
        public async Task<GetContadoresResponse> GetContadores([Body]GetContadoresRequest request)
        {
            var response = new GetContadoresResponse
            {
                Usuario = "12345678",
                OperacionesUsuario = 2,
                OperacionesAjenasUsuario = 0,
                OperacionesTitulares = new List<OperacionTitular>
                {
                    new OperacionTitular
                    {
                        // The second holder has both counts at zero, so the list includes a holder
                        // with no operations counted.
                        Titular = "12341234",
                        OperacionesUsuario = 2,
                        OperacionesAjenasUsuario = 2
                    },
                    new OperacionTitular
                    {
                        Titular = "12349876",
                        OperacionesUsuario = 0,
                        OperacionesAjenasUsuario = 0
                    }
                }
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Builds a three-level filter tree: each DatosOperacion title holds DatosSubtitulo
        /// entries, and each of those holds TipoOperacion codes with their own PermiteBorrar flag.
        /// Two Usuario entries follow the tree.
        /// </summary>
        public async Task<GetFiltrosUsuarioResponse> GetFiltrosUsuario()
        {
            var response = new GetFiltrosUsuarioResponse
            {
                Operaciones = new List<DatosOperacion>
                {
                    new DatosOperacion
                    {
                        // Cuentas has one subtitle with two codes. Tarjetas has two subtitles,
                        // with two codes and one code. Transferencias has two subtitles with two
                        // codes each. That makes nine codes in all.
                        Titulo = "Cuentas",
                        Subtitulos = new List<DatosSubtitulo>
                        {
                            new DatosSubtitulo
                            {
                                Subtitulo = "Traspaso entre cuentas",
                                TiposOperacion = new List<TipoOperacion>
                                {
                                    new TipoOperacion
                                    {
                                        // Most subtitles pair a MOV_ code with a DIG_ code.
                                        // PermiteBorrar belongs to each code, not to the subtitle.
                                        Tipo = "DIG_Traspaso",
                                        PermiteBorrar = true
                                    },
                                    new TipoOperacion
                                    {
                                        Tipo = "MOV_Traspaso",
                                        PermiteBorrar = true
                                    }
                                }
                            }
                        }
                    },
                    new DatosOperacion
                    {
                        Titulo = "Tarjetas",
                        Subtitulos = new List<DatosSubtitulo>
                        {
                            new DatosSubtitulo
                            {
                                Subtitulo = "Cambiar Modalidad Pago Tarjeta",
                                TiposOperacion = new List<TipoOperacion>
                                {
                                    new TipoOperacion
                                    {
                                        // Both card payment-mode codes have PermiteBorrar false.
                                        // This is the only subtitle in the tree where no code
                                        // allows deletion.
                                        Tipo = "MOV_Tarjeta_CambiarModalidadPago",
                                        PermiteBorrar = false
                                    },
                                    new TipoOperacion
                                    {
                                        Tipo = "DIG_Tarjeta_CambiarModalidadPago",
                                        PermiteBorrar = false
                                    }
                                }
                            },
                            new DatosSubtitulo
                            {
                                Subtitulo = "Recarga Móvil",
                                TiposOperacion = new List<TipoOperacion>
                                {
                                    new TipoOperacion
                                    {
                                        // Recarga Móvil lists only a DIG_ code, so a consumer
                                        // cannot assume every subtitle has a MOV_/DIG_ pair.
                                        Tipo = "DIG_Recarga_Agenda_Movil",
                                        PermiteBorrar = true
                                    }
                                }
                            }
                        }
                    },
                    new DatosOperacion()
                    {
                        Titulo = "Transferencias",
                        Subtitulos = new List<DatosSubtitulo>
                        {
                            new DatosSubtitulo()
                            {
                                Subtitulo = "Transferencia Inmediata",
                                TiposOperacion = new List<TipoOperacion>
                                {
                                    new TipoOperacion()
                                    {
                                        // The flags differ inside this subtitle: the MOV_ code
                                        // allows deletion and the DIG_ code does not.
                                        // PermiteBorrar must be read per code.
                                        Tipo = "MOV_Transferencia_Inmediata",
                                        PermiteBorrar = true
                                    },
                                    new TipoOperacion()
                                    {
                                        Tipo = "DIG_Transferencia_Inmediata",
                                        PermiteBorrar = false
                                    }
                                }
                            },
                            new DatosSubtitulo()
                            {
                                Subtitulo = "Transferencia Internacional",
                                TiposOperacion = new List<TipoOperacion>()
                                {
                                    new TipoOperacion()
                                    {
                                        Tipo = "MOV_Transferencia_Internacional",
                                        PermiteBorrar = true
                                    },
                                    new TipoOperacion()
                                    {
                                        Tipo = "DIG_Transferencia_Internacional",
                                        PermiteBorrar = true
                                    }
                                }
                            }
                        }
                    }
                },
                Usuarios = new List<Usuario>
                {
                    new Usuario
                    {
                        // These Nif values are the same as the Ordenante and Usuario values in the
                        // pending and signed lists below, and the first is the Usuario returned by
                        // GetContadores.
                        Nif = "12345678",
                        Nombre = "Test",
                        Apellidos = "Usuario"
                    },
                    new Usuario
                    {
                        Nif = "12345699",
                        Nombre = "Test",
                        Apellidos = "Usuario 2"
                    }
                }
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns two pending operations with the constant Importe 333 and the same origin and
        /// destination products. Both have EsUsuarioPendienteFirma true and FechaCaducidad one day
        /// after the moment of the call.
        /// </summary>
        public async Task<GetOperacionesPendientesResponse> GetOperacionesPendientesMultifirma()
        {
            const int valor = 333;
            var response = new GetOperacionesPendientesResponse
            {
                Operaciones = new List<OperacionPendienteDto>
                {
                    new OperacionPendienteDto
                    {
                        // IdFirma is written out as TipoOperacion, an underscore and OperacionId,
                        // for example "DIG_Traspaso" + "_" + "a0b7be4d-…". Because it is a
                        // literal, changing either field means editing IdFirma by hand to keep
                        // that pattern.
                        OperacionId = "a0b7be4d-0e1b-45a3-882a-8eb6d97a4419",
                        IdFirma = "DIG_Traspaso_a0b7be4d-0e1b-45a3-882a-8eb6d97a4419",
                        FechaOperacion = DateTime.Now,
                        TipoOperacion = "DIG_Traspaso",
                        Importe = valor,
                        Moneda = "EUR",
                        Concepto = "Test concepto",
                        EstadoFirma = EstadoFirmaCore.FirmosInsuficientes,
                        FechaCaducidad = DateTime.Now.AddDays(1),
                        EsUsuarioPendienteFirma = true,
                        NombreBeneficiario = "Beneficiario test",
                        ProductoOrigen = "12345641321315616514",
                        ProductoDestino = "12345641329855123156",
                        Ordenante = "12345678",
                        Usuario = "12345699"
                    },
                    new OperacionPendienteDto()
                    {
                        OperacionId = "46f026f6-71a9-430e-9c03-275e989efba2",
                        IdFirma = "DIG_Traspaso_46f026f6-71a9-430e-9c03-275e989efba2",
                        FechaOperacion = DateTime.Now,
                        TipoOperacion = "DIG_Traspaso",
                        Importe = valor,
                        Moneda = "EUR",
                        Concepto = "Test concepto 2",
                        EstadoFirma = EstadoFirmaCore.FirmosInsuficientes,
                        FechaCaducidad = DateTime.Now.AddDays(1),
                        EsUsuarioPendienteFirma = true,
                        NombreBeneficiario = "Beneficiario test 1",
                        ProductoOrigen = "12345641321315616514",
                        ProductoDestino = "12345641329855123156",
                        Ordenante = "12345678",
                        Usuario = "12345699"
                    }
                }
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns two operations in state EjecutadaOK with Importe 150, dated three days before
        /// the call. The request is not read, and VerMas is set to false.
        /// </summary>
        public async Task<GetOperacionesFirmadasResponse> GetOperacionesFirmadasMultifirma([Body]GetOperacionesFirmadasRequest request)
        {
            const int valor = 150;
            var response = new GetOperacionesFirmadasResponse
            {
                Operaciones = new List<OperacionFirmaBaseDto>
                {
                    new OperacionFirmaBaseDto
                    {
                        // This OperacionId is the same as the first pending operation's, but here
                        // it is paired with DIG_Transferencia_Inmediata, so the IdFirma prefix
                        // differs between the two lists. FechaCaducidad is four days before now,
                        // one day earlier than FechaOperacion.
                        OperacionId = "a0b7be4d-0e1b-45a3-882a-8eb6d97a4419",
                        IdFirma = "DIG_Transferencia_Inmediata_a0b7be4d-0e1b-45a3-882a-8eb6d97a4419",
                        FechaOperacion = DateTime.Now.AddDays(-3),
                        TipoOperacion = "DIG_Transferencia_Inmediata",
                        Importe = valor,
                        Moneda = "EUR",
                        Concepto = "Test transferencia inmediata",
                        EstadoFirma = EstadoFirmaCore.EjecutadaOK,
                        FechaCaducidad = DateTime.Now.AddDays(-4),
                        EsUsuarioPendienteFirma = false,
                        NombreBeneficiario = "Beneficiario test",
                        ProductoOrigen = "12345641321315616514",
                        ProductoDestino = "12345641329855123156",
                        Ordenante = "12345678"
                    },
                    new OperacionFirmaBaseDto
                    {
                        OperacionId = "5855a9db-69b1-4205-8f06-8ef3bac43e7c",
                        IdFirma = "DIG_Traspaso_5855a9db-69b1-4205-8f06-8ef3bac43e7c",
                        FechaOperacion = DateTime.Now.AddDays(-3),
                        TipoOperacion = "DIG_Traspaso",
                        Importe = valor,
                        Moneda = "EUR",
                        Concepto = "Test traspaso",
                        EstadoFirma = EstadoFirmaCore.EjecutadaOK,
                        FechaCaducidad = DateTime.Now.AddDays(-4),
                        EsUsuarioPendienteFirma = false,
                        NombreBeneficiario = "Beneficiario test",
                        ProductoOrigen = "12345641321315616514",
                        ProductoDestino = "12345641329855123156",
                        Ordenante = "12345678"
                    }
                },
                VerMas = false
            };
            await PreExecute();
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Nothing is removed: the body and idOperacion are both ignored and there is no state to
        /// change. The listing methods return the same operations after a delete as before it.
        /// </summary>
        public async Task<BorrarOperacionMultifirmaResponse> BorrarOperacionMultifirma([Body] BorrarOperacionMultifirmaRequest request, [AliasAs("idOperacion")]Guid idOperacion)
        {
            // Only the rejection fields are set: Rejected is false and RejectedMessage is an empty
            // string rather than null.
            var response = new BorrarOperacionMultifirmaResponse
            {
                Rejected = false,
                RejectedMessage = string.Empty
            };
            await PreExecute();
            return await Task.FromResult(response);
        }
    }
}
