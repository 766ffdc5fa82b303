/*
 * Drives a process through the sca service: IniciarProceso starts it, ReintentarProceso or
 * ComprobarEstadoProceso query or retry it, and FinalizarProceso submits the validations. Each
 * remote call runs as a lambda through the cache service's no-cache method. Separately, an
 * in-memory dictionary records which identifiers were already validated per operation.
 * RequiereValidacion reads that dictionary, and Reset clears it.
 */
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using System.Linq;
using TorteZa.Core.Models;

namespace TorteZa.Core.JaltatixManagers
{
    public class SCAManager : ISCAManager
    {
        /// <summary>
        /// Created lazily by MarcarValidado; it is null until the first mark and again after Reset.
        /// </summary>
        private Dictionary<OperacionSca, List<string>> Validaciones { get; set; }

        public async Task<ScaIniciarProcesoResponse> IniciarProceso(OperacionSca operacion, List<String> parametrosOpcionales = null)
        {
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => Mvx.IoCProvider.Resolve<IScaService>().IniciarProceso(new ScaIniciarProcesoRequest
            {
                Operacion = operacion,
                Parametros = parametrosOpcionales
            }));
            // Any state other than PendienteValidacion becomes a generic exception, so callers
            // only ever receive a process awaiting validation.
            if (result.Estado != EstadoProcesoSca.PendienteValidacion)
                throw new Exception("Estado incorrecto");
            return result;
        }

        public async Task<ScaReintentarProcesoResponse> ReintentarProceso(string idProceso, OperacionSca operacion)
        {
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => Mvx.IoCProvider.Resolve<IScaService>().ReintentarProceso(new ScaReintentarProcesoRequest
            {
                IdProcesoSca = idProceso,
                Operacion = operacion
            }));
        }

        /// <summary>
        /// Simply delegates to ReintentarProceso, so checking the state sends the same request as a
        /// retry.
        /// </summary>
        public async Task<ScaReintentarProcesoResponse> ComprobarEstadoProceso(string idProceso, OperacionSca operacion)
        {
            return await ReintentarProceso(idProceso, operacion);
        }

        public async Task<bool> FinalizarProceso(string idProceso, IEnumerable<ValidacionSca> validaciones)
        {
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => Mvx.IoCProvider.Resolve<IScaService>().FinalizarProceso(new ScaFinalizarProcesoRequest
            {
                IdProcesoSca = idProceso,
                Validaciones = validaciones
            }));
            // The service response is reduced to a flag: true only for Finalizado, false for every
            // other state.
            return result.Estado == EstadoProcesoSca.Finalizado;
        }

        public void MarcarValidado(OperacionSca operacion, string identificador)
        {
            if(Validaciones == null)
            {
                Validaciones = new Dictionary<OperacionSca, List<string>>();
            }
            List<string> validacionOperacion;
            if (Validaciones.ContainsKey(operacion))
            {
                // A key stored with a null list is treated like a missing key and gets a fresh
                // list.
                validacionOperacion = Validaciones[operacion] ?? new List<string>();
            }
            else
            {
                validacionOperacion = new List<string>();
            }
            // Marking the same identifier twice stores it once.
            if (!validacionOperacion.Contains(identificador))
            {
                validacionOperacion.Add(identificador);
            }
            Validaciones[operacion] = validacionOperacion;
        }

        public bool RequiereValidacion(OperacionSca operacion, string identificador)
        {
            // Without an identity token, the check refuses with a BackendException numbered -1.
            // The null-conditional operator makes a null user fail the same way.
            if (string.IsNullOrWhiteSpace(App.Usuario?.TokenIdentity))
                throw new BackendException(new BackendResult { Numero = -1, Descripcion = "Por motivos de seguridad la operación no puede realizarse en estos momentos. Por favor inténtalo más tarde." });
            if (Validaciones != null &&
                Validaciones.ContainsKey(operacion))
            {
                // Returns false only when the identifier was marked for this operation. A null
                // list gives null, which is not true, so validation stays required.
                return Validaciones[operacion]?.Contains(identificador) != true;
            }
            return true;
        }

        /// <summary>
        /// Forgets every mark, so each identifier requires validation again.
        /// </summary>
        public void Reset()
        {
            Validaciones = null;
        }
    }
}
