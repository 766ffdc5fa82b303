/*
 * Request to start resuming a goal, identified by its id, with the creator's name.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarReanudarMetaRequest
    {
        public Guid IdMeta { get; set; }
        public string NombreCreador { get; set; }
    }
}
