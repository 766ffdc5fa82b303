using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD;
using Refit;
using System;


#if !WEBONB
#endif



using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public class OnBoardingIberServiceDemo : BaseServiceDemo, IOnBoardingIberService
    {
        public async Task<ExisteContratoIBDResponse> ExisteContratoIBD()
        {
            await PreExecute();
            return new ExisteContratoIBDResponse();
        }

        public async Task<OnBoardingIbdEstadoProcesoResponse> FinalizarProceso([Body] OnBoardingIbdFinalizarProcesoRequest request)
        {
            await PreExecute();
            return new OnBoardingIbdEstadoProcesoResponse();
        }

        public async Task<GetOnboardingRecursosResponse> GetOnboardingRecursos()
        {
            await PreExecute();
            return new GetOnboardingRecursosResponse();
        }

        public async Task<OnBoardingIbdEstadoProcesoResponse> NuevoProceso([Body] OnBoardingIbdNuevoProcesoRequest request)
        {
            await PreExecute();
            return new OnBoardingIbdEstadoProcesoResponse();
        }

        public async Task<OnBoardingIbdEstadoProcesoResponse> SolicitarSmsContratoIbd([Body] OnBoardingIbdFirmarContratoIbdSolicitarSmsRequest request)
        {
            await PreExecute();
            return new OnBoardingIbdEstadoProcesoResponse();
        }

        public async Task<OnBoardingIbdEstadoProcesoResponse> SolicitarSmsNuevoProceso([Body] OnBoardingIbdNuevoProcesoSolicitarSmsRequest request)
        {
            await PreExecute();
            return new OnBoardingIbdEstadoProcesoResponse();
        }


        public async Task<OnBoardingIbdValidarDatosResponse> ValidarDatos([Body] OnBoardingIbdValidarDatosRequest request)
        {
            await PreExecute();
            return new OnBoardingIbdValidarDatosResponse();
        }

        public async Task<OnBoardingIbdEstadoProcesoResponse> ValidarSmsContratoIbd([Body] OnBoardingIbdFirmarContratoIbdValidarSmsRequest request)
        {
            await PreExecute();
            return new OnBoardingIbdEstadoProcesoResponse();
        }

        public async Task<OnBoardingIbdEstadoProcesoResponse> ValidarSmsNuevoProceso([Body] OnBoardingIbdNuevoProcesoValidarSmsRequest request)
        {
            await PreExecute();
            return new OnBoardingIbdEstadoProcesoResponse();
        }
    }
}
