/*
 * Declares loading of operation sections and the featured section, plus synchronous checks of
 * whether one rule or a list of rules is permitted.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using TorteZa.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers;

public interface IOperativasManager
{
        Task<List<OperacionSeccion>> ObtenerOperativas();

        bool ReglaPermitada(TipoOperativa regla);

        bool ReglasPermitadas(List<TipoOperativa> listadoReglas);

        Task<List<OperacionSeccion>> RellenarTodasOperativas();

        Task<OperacionSeccion> OperacionesDestacadas();
}
