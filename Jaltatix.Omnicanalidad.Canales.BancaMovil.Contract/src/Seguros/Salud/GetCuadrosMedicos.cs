/*
 * An empty request, and a response that returns the available medical directories as a sequence of
 * CuadroMedico entries.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
    public class GetCuadrosMedicosResquest
    {
    }

    public class GetCuadrosMedicosResponse
    {
        public IEnumerable<CuadroMedico> CuadrosMedicos { get; set; }
    }
}
