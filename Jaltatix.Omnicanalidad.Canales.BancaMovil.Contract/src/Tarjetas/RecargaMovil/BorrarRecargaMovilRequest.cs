/*
 * Identifies by Guid the mobile top-up operation to delete.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil
{
    public class BorrarRecargaMovilRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
