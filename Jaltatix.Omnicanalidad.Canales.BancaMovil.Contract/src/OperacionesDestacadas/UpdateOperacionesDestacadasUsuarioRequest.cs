/*
 * Carries the TipoOperativa items for updating the user's highlighted operations, the same item
 * type the matching get response returns.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OperacionesDestacadas
{
    using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
    using System.Collections.Generic;

    public class UpdateOperacionesDestacadasUsuarioRequest
    {
        public IEnumerable<TipoOperativa> Operativas { get; set; }
    }
}
