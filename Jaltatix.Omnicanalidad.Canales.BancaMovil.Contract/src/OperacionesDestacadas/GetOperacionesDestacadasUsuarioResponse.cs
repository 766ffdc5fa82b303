/*
 * Returns the user's highlighted operations as TipoOperativa items plus a flag; this type does not
 * tie the flag to whether the sequence is empty.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OperacionesDestacadas
{
    using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
    using System.Collections.Generic;

    public class GetOperacionesDestacadasUsuarioResponse
    {
        public IEnumerable<TipoOperativa> Operaciones { get; set; }
        public bool TieneOperacionesDestacadas { get; set; }
    }
}
