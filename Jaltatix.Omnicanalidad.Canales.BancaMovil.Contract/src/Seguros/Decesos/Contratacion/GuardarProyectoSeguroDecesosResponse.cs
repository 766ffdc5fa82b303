/*
 * Returns the IdOperacion Guid that the later funeral insurance requests take.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion
{
    public class GuardarProyectoSeguroDecesosResponse:BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
    }
}
