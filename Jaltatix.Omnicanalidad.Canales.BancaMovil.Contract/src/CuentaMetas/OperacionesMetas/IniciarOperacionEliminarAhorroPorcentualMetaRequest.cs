/*
 * Request to start removing a percentage saving, identified by goal id and saving id, with the
 * creator's name.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarOperacionEliminarAhorroPorcentualMetaRequest
    {
		public Guid IdAhorroPorcentual { get; set; }
		public Guid IdMeta { get; set; }
		public string NombreCreador { get; set; }
	}
}
