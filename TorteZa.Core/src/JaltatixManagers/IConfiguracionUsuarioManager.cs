using MvvmCross;
using TorteZa.Core.Helpers;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using System.Threading.Tasks;using System.Threading;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Contract for the payment profile settings: user data, profile name and phone, associated
    /// accounts, change of receiving account, alerts and alias visibility. Account configuration
    /// and alert changes are each a two-step operation, where Iniciar returns its own response and
    /// the operation is closed with FinalizarOperacionRequest. The remaining members are single
    /// calls: DatosPerfilBizum and CuentasPerfilBizum read, while ActualizarDatosUsuario,
    /// CambiarTitularidadPatrimonial and HacerVisibleAlias apply their change in one request.
    /// </summary>
    public interface IConfiguracionUsuarioManager 
    {
        /// <summary>
        /// Operativa de Mobile Banking - Bizum - ConfiguracionUsuario - ActualizarDatosUsuario: En esta operativa se va a realizar la modificación de los datos del usuario.
        /// </summary>
        /// <param name="request">ActualizarDatosUsuarioRequest</param>
        /// <returns>ActualizarDatosUsuarioResponse</returns>
        Task<ActualizarDatosUsuarioResponse> ActualizarDatosUsuario(ActualizarDatosUsuarioRequest request);
        
        /// <summary>
        /// Operativa de Mobile Banking - Bizum - ConfiguracionUsuario - DatosPerfilBizum: Obtener el nombre y teléfono del perfil bizum asociado
        /// </summary>
        /// <returns>DatosPerfilBizumResponse</returns>
        Task<DatosPerfilBizumResponse> DatosPerfilBizum();
        
        /// <summary>
        /// Operativa de Mobile Banking - Bizum - ConfiguracionUsuario - CuentasPerfilBizum: Obtener las cuentas asociadas al perfil Bizum y solventar aquellas situaciones no deseadas para poder recibir pagos en la app.
        /// </summary>
        /// <returns>CuentasPerfilBizumResponse</returns>
        Task<CuentasPerfilBizumResponse> CuentasPerfilBizum();

        /// <summary>
        /// Operativa de Mobile Banking - Bizum - ConfiguracionUsuario - IniciarConfiguracionCuentas: En esta operativa iniciar el alta/modificación de determinadas cuentas asociadas a Bizum del PB relacionado al PC del eOTP en la apps.
        /// </summary>
        /// <param name="request">IniciarConfiguracionCuentasRequest</param>
        /// <returns>IniciarConfiguracionCuentasResponse</returns>
        Task<IniciarConfiguracionCuentasResponse> IniciarConfiguracionCuentas(IniciarConfiguracionCuentasRequest request);
        
        /// <summary>
        /// Operativa de Mobile Banking - Bizum - ConfiguracionUsuario - FinalizarConfiguracionCuentas: En esta operativa finalizar el alta/modificación de determinadas cuentas asociadas a Bizum del PB relacionado al PC del eOTP en la apps.
        /// </summary>
        /// <param name="request">FinalizarOperacionRequest</param>
        /// <returns>FinalizarConfiguracionCuentasResponse</returns>
        Task<FinalizarConfiguracionCuentasResponse> FinalizarConfiguracionCuentas(FinalizarOperacionRequest request);
        
        /// <summary>
        /// Operativa de Mobile Banking - Bizum - ConfiguracionUsuario - CambiarTitularidadPatrimonial: En esta operativa se realiza el cambio de la cuenta titular para recibir pagos Bizum a la nueva cuenta tanto para Login como TPV
        /// </summary>
        /// <param name="request">CambiarTitularidadPatrimonialRequest</param>
        /// <returns>CambiarTitularidadPatrimonialResponse</returns>
        Task<CambiarTitularidadPatrimonialResponse> CambiarTitularidadPatrimonial(CambiarTitularidadPatrimonialRequest request);
        
        /// <summary>
        /// Operativa de Mobile Banking - Bizum - ConfiguracionUsuario - IniciarModificarAlertas: En esta operativa se pide el alta o la modificación de las alertas del usuario de modo que a la finalización de la operativa las alertas se habrán modificado o creado.
        /// </summary>
        /// <param name="request">IniciarModificarAlertasRequest</param>
        /// <returns>IniciarModificarAlertasResponse</returns>
        Task<IniciarModificarAlertasResponse> IniciarModificarAlertas(IniciarModificarAlertasRequest request);

        /// <summary>
        /// Operativa de Mobile Banking - Bizum - ConfiguracionUsuario - FinalizarModificarAlertas: En esta operativa se finaliza la operativa de modificación de las alertas del usuario.
        /// </summary>
        /// <param name="request">FinalizarOperacionRequest</param>
        /// <returns>FinalizarModificarAlertasResponse</returns>
        Task<FinalizarModificarAlertasResponse> FinalizarModificarAlertas(FinalizarOperacionRequest request);
        
        /// <summary>
        /// Operativa de Mobile Banking - Bizum - ConfiguracionUsuario - GetListadoAlertas: En esta operativa obtiene las alertas del usuario
        /// </summary>
        /// <returns>GetListadoAlertasResponse</returns>
        Task<GetListadoAlertasResponse> GetListadoAlertas();
        
        /// <summary>
        /// Operativa de Mobile Banking - Bizum - ConfiguracionUsuario - HacerVisibleAlias: En esta operativa se realiza una modificación de la visibilidad de los datos del cliente
        /// </summary>
        /// <param name="request">HacerVisibleAliasRequest</param>
        /// <returns>HacerVisibleAliasResponse</returns>
        Task<HacerVisibleAliasResponse> HacerVisibleAlias(HacerVisibleAliasRequest request);
    }
}
