/*
 * Serves the correspondence contract from canned in-memory data, so callers get predictable
 * messages, counters and documents without any remote call. A single static message list is shared
 * by every instance. GetCorrespondencia hands that list out, and CambiarEstadoDocumentos rewrites
 * the read flag of its entries, so a state change shows up in every later listing in the same
 * process. Most methods build their response first, then await the inherited PreExecute, then
 * return the response; GetDocumentosMovimiento alone skips PreExecute. Request contents are
 * ignored everywhere except in CambiarEstadoDocumentos, which reads the reference codes and the
 * requested read flag.
 */
namespace TorteZa.Core.Services.Jaltatix
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
    using Refit;
    using System.Linq;

    /// <summary>
    /// Implements ICorrespondenciaService with fixed answers. The PreExecute step that each async
    /// method awaits is inherited through BaseServiceDemo. It runs after the response object
    /// already exists, so any delay, check or exception it adds comes at the end of the call. The
    /// message data lives in a static field, so creating several instances does not give each its
    /// own inbox. They all read and change the same list, and that state lasts until the process
    /// ends.
    /// </summary>
    public class CorrespondenciaServiceDemo : BaseServiceDemo, ICorrespondenciaService
    {
        /// <summary>
        /// The canned inbox is built once, when the type is first initialized, not per call or per
        /// instance. DateTime.Now is read at that moment, so an entry dated AddDays(-1) stays one
        /// day before initialization even if the process keeps running for a week. The list keeps
        /// insertion order, not date order: the first entry is two days old, followed by entries
        /// one day old, then two days old, then seven days old. Each entry gets its own
        /// GetAccesoDuplicadoDto objects, so changing one entry's access flags would not affect
        /// another entry.
        /// </summary>
        private static List<CorrespondenciaMensajeDto> listMensajes = new List<CorrespondenciaMensajeDto>
                {
                    new CorrespondenciaMensajeDto
                    {
                        // The first entry is the only one that starts read, has Importe 0 and
                        // carries a reference code of its own. Every later entry repeats the same
                        // unread, Importe 100 values under one shared code. This difference is
                        // what makes CambiarEstadoDocumentos visible. Updating by the shared code
                        // changes all the later entries at once, while this entry changes only
                        // through the two-code branch that rewrites every message.
                        CodigoReferenciaCifrado = "181126921000000004",
                        Leido = true,
                        Agrupacion = "0",
                        Importe = 0,
                        Fecha = DateTime.Now.AddDays(-2),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 1",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-1),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-2),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-2),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-2),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-2),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-2),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-2),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-2),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-2),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-2),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-2),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-2),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-2),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-2),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-7),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-7),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-7),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-7),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-7),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-7),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-7),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-7),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-7),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-7),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-7),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-7),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    },
                    new CorrespondenciaMensajeDto
                    {
                        CodigoReferenciaCifrado = "181126921000000003",
                        Leido = false,
                        Agrupacion = "0",
                        Importe = 100,
                        Fecha = DateTime.Now.AddDays(-7),
                        Contrato = "",
                        CuentaAsociada = "",
                        Descripcion = "Mensaje 2",
                        AccesoDupPapel = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupFax = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoDupMail = new GetAccesoDuplicadoDto
                        {
                            Cajero = true,
                            Oficina = true,
                            Web = true
                        },
                        AccesoImpLocal = true

                    }
                };

        /// <summary>
        /// Returns fixed unread counters. esBancaPrivada, whether true, false or null, has no
        /// effect on the result.
        /// </summary>
        public async Task<GetContadoresResponse> GetContadores(bool? esBancaPrivada)
        {
            // The numbers are constants, not counts taken from listMensajes, so they do not follow
            // changes made by CambiarEstadoDocumentos. After every message has been marked read,
            // the caller still sees 2 and 5. They also need not agree with the list itself, which
            // starts with one read entry and all others unread.
            var response = new GetContadoresResponse
            {
                TotalNoLeidos = 2,
                DestacadosNoLeidos = 5
            };

            // PreExecute runs after the response is built but before it is returned. If it faults,
            // the exception reaches the caller and the counters are discarded, because nothing
            // here catches it.
            await PreExecute();

            // Awaiting a task from Task.FromResult, which has already completed, continues at
            // once, so the method's result is simply the response built above.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the whole canned inbox as a single page. The request is never read, so any
        /// paging, filtering or grouping it carries makes no difference.
        /// </summary>
        public async Task<GetCorrespondenciaResponse> GetCorrespondencia([Body] GetCorrespondenciaRequest request)
        {
            // Mensajes receives the static list rather than a filtered or reordered selection
            // built here. The listing therefore shows every read flag changed earlier by
            // CambiarEstadoDocumentos in the same process. Entries come back in insertion order,
            // not by date. TotalPaginasTodos is fixed at 1, which fits handing back all entries in
            // this one response.
            var response = new GetCorrespondenciaResponse
            {
                Mensajes = listMensajes,
                TotalPaginasTodos = 1
            };

            // The order is the same as in GetContadores: the response exists before PreExecute is
            // awaited, and a fault in PreExecute replaces it with an exception for the caller.
            await PreExecute();

            // The completed task yields the response unchanged, so the caller gets the list
            // assigned above with whatever read flags it holds at this moment.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Marks messages read or unread in listMensajes according to request.Leido. It picks one
        /// of two rules based on how many reference codes the request holds, and the response is
        /// always empty. The change is made to the static list, so it outlasts the call and shows
        /// up in every later GetCorrespondencia. GetContadores keeps returning its fixed numbers
        /// regardless.
        /// </summary>
        public async Task<CambiarEstadoDocumentosResponse> CambiarEstadoDocumentos([Body] CambiarEstadoDocumentosRequest request)
        {
            // The response carries no data and is created before any update, so callers learn
            // nothing about how many messages changed. A code that matches no entry is not
            // reported as an error.
            var response = new CambiarEstadoDocumentosResponse();

            // Exactly two codes switches to updating every message, whatever those codes are.
            // Zero, one, or three or more codes go to the per-code branch instead. For example,
            // codes "A" and "B" with Leido true mark all entries read, even though neither code
            // exists in the list. request.CodigosReferenciaCifrado must not be null, since Count
            // is read without a check.
            if (request.CodigosReferenciaCifrado.Count == 2)
            {
                // The loop visits every entry, the first included, and keeps no record of which
                // codes were asked for.
                foreach (var mensaje in listMensajes)
                {
                    // Each entry's flag is overwritten, including the first entry that started
                    // read. Setting Leido to false on this branch therefore makes the whole inbox
                    // unread, and later listings show it that way.
                    mensaje.Leido = request.Leido;
                }
            }
            else
            {
                // Only the first requested code is matched, and any further codes are ignored. The
                // Select lambda assigns Leido as a side effect, and ToList forces the deferred
                // LINQ query to run; without ToList no entry would change. The resulting list is
                // thrown away. For example, the single code "181126921000000003" with Leido true
                // marks every entry except the first as read. With an empty code list,
                // FirstOrDefault returns null, no entry has a null code, and nothing changes.
                listMensajes.Where(z => z.CodigoReferenciaCifrado == request.CodigosReferenciaCifrado.FirstOrDefault()).Select(z => z.Leido = request.Leido).ToList();
            }

            // The list is updated before PreExecute is awaited. If PreExecute faults, the caller
            // sees an error, but the read flags have already changed and stay changed.
            await PreExecute();

            // The caller receives the empty response object created at the start. Its only signal
            // is that the call completed rather than threw.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Accepts a duplicate request and answers with an empty response. Nothing in the request
        /// is read, checked or stored, and listMensajes is left as it was. Repeated or
        /// contradictory requests therefore all succeed the same way, unless PreExecute faults.
        /// </summary>
        public async Task<SolicitudDuplicadoResponse> SolicitudDuplicado([Body] SolicitudDuplicadoRequest request)
        {
            // No fields are set, so the caller receives whatever defaults the response type itself
            // gives. No message's access flags are consulted before answering.
            var response = new SolicitudDuplicadoResponse();

            // As in the other async methods, PreExecute comes after the response is built. Its
            // outcome decides whether the caller gets the empty response or an exception.
            await PreExecute();

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns one fixed document for any request. Nothing in the request is read, so every
        /// call gets the same content no matter which document was asked for.
        /// </summary>
        public async Task<GetDocumentoResponse> GenerarDocumento([Body] GetDocumentoRequest request)
        {
            // Documento is filled from the shared constant DemoConstants.FicheroDemoBase64, not
            // from anything stored in listMensajes. Two requests for different messages therefore
            // get identical documents.
            var response = new GetDocumentoResponse
            {
                Documento = DemoConstants.FicheroDemoBase64
            };

            // PreExecute follows the same order as in the other async methods: the document is
            // already in the response when it runs, and a fault there reaches the caller instead
            // of the document.
            await PreExecute();

            // The completed task yields the response with the constant document. No state is
            // changed by this call.
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Unlike the other methods, this one is not async and never awaits PreExecute, so that
        /// step cannot delay it or make it fail. It returns an already completed task. Its
        /// parameter also lacks the [Body] attribute the other request parameters carry, and the
        /// request is never read.
        /// </summary>
        public Task<GetDocumentosMovimientoResponse> GetDocumentosMovimiento(GetDocumentosMovimientoRequest request)
        {
            // A new list with one entry is built on every call, so changes a caller makes to one
            // result cannot reach the result of a later call. listMensajes is neither read nor
            // changed here.
            return Task.FromResult(new GetDocumentosMovimientoResponse
            {
                InfoDocumentos = new List<InfoDocumentoDto>
                {
                    new InfoDocumentoDto
                    {
                        // Fecha reads DateTime.Now at call time, unlike listMensajes, whose dates
                        // are fixed when the type is initialized, so two calls return different
                        // timestamps. CodigoReferencia "1234" and Descripcion do not depend on the
                        // request, and no entry in listMensajes uses this code.
                        CodigoReferencia = "1234",
                        Fecha = DateTime.Now,
                        Descripcion = "Documento"
                    }
                }
            });
        }
    }
}
