using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.Models.Jaltatix;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Usuario
{
    /// <summary>
    /// Manager para gestionar el perfil del usuario
    /// </summary>
    public interface IUsuarioManager
    {
        /// <summary>
        /// Obtener los datos de contacto del usuario.
        /// </summary>
        Task<GetDatosContactoExtendidosResponse> GetDatosContacto();

        /// <summary>
        /// Obtiene los datos del usuario.
        /// </summary>
        Task<GetDatosUsuarioResponse> GetDatosUsuario();

        /// <summary>
        /// Obtiene los emails del usuario.
        /// </summary>
        Task<IEnumerable<DatosEmailDto>> ConsultaEmails();

        #region Modificar Email
        /// <summary>
        /// Inicia una operación de modificar emails.
        /// </summary>
        Task<OperacionFirmaIniciar>
            IniciarModificarEmails(IEnumerable<ModificacionEmailDto> emails);

        /// <summary>
        /// Finaliza una operación de modificar emails.
        /// </summary>
        Task<ModificarEmailFinalizarResponse>
            FinalizarModificarEMails(OperacionFirmaFinalizar operacionFirmaFinalizar);
        #endregion

        #region Alta Email
        /// <summary>
        /// Iniciar alta de un nuevo email.
        /// </summary>
        Task<OperacionFirmaIniciar>
            IniciarAltaEmail(string email, bool principal);

        /// <summary>
        /// Finaliza una operación de alta de un nuevo email.
        /// </summary>
        Task<AltaEmailFinalizarResponse>
            FinalizarAltaEmail(OperacionFirmaFinalizar operacionFirmaFinalizar);
        #endregion

        #region Modificar Password
        /// <summary>
        /// Inicia una operación de modificar Password.
        /// </summary>
        Task<IniciarCambioPasswordResponse> 
            IniciarCambioPassword(IniciarCambioPasswordRequest request);

        /// <summary>
        /// Finaliza una operación de modificar Password.
        /// </summary>
        Task<FinalizarCambioPasswordResponse> 
            FinalizarCambioPassword(FinalizarCambioPasswordRequest request);
        #endregion

        #region Modificar Clave Firma
        /// <summary>
        /// Inicia una operación de modificar clave de firma.
        /// </summary>
        Task<IniciarCambioClaveFirmaResponse> 
            IniciarCambioClaveFirma(IniciarCambioClaveFirmaRequest request);

        /// <summary>
        /// Finaliza una operación de modificar clave de firma.
        /// </summary>
        Task<FinalizarCambioClaveFirmaResponse> 
            FinalizarCambioClaveFirma(FinalizarCambioClaveFirmaRequest request);
        #endregion

        #region Datos domicilio
        /// <summary>
        /// Obtiene los datos de domicilio del usuario.
        /// </summary>
        Task<GetDatosDomicilioResponse> ObtenerDatosDomicilio();
        #endregion


        /// <summary>
        /// Método que obtiene los últimos accesos de un usuario.
        /// </summary>
        Task<GetUserUltimosAccesosResponse> GetUltimosAccesosUsuario();

        #region Alta Telefono

        /// <summary>
        /// Inicia una operación para alta de un número de teléfono.
        /// </summary>
        Task<IniciarOperacionResponse> 
            IniciarAltaTelefono (IniciarAltaTelefonoContactoRequest request);

        /// <summary>
        /// Finaliza la operación de alta de un número de teléfono.
        /// </summary>
        Task<FinalizarAltaTelefonoContactoResponse> 
            FinalizarAltaTelefono(FinalizarOperacionRequest request);

        /// <summary>
        /// Obtiene el justificante de alta de teléfono.
        /// </summary>
        Task<ObtenerJustificanteAltaTelefonoContactoResponse> 
            ObtenerJustificanteAltaTelefono(Guid idOperacion);
        #endregion

        #region Modificar Telefono

        /// <summary>
        /// Inicia una operación para modificación de un número de teléfono.
        /// </summary>
        Task<IniciarOperacionResponse> 
            IniciarModificacionTelefono (IniciarModificacionTelefonoContactoRequest request);

        /// <summary>
        /// Finaliza una operación para modificación de un número de teléfono.
        /// </summary>
        Task<FinalizarModificacionTelefonoContactoResponse> 
            FinalizarModificacionTelefono(FinalizarOperacionRequest request);

        /// <summary>
        /// Obtiene el justificante de modificación de teléfono.
        /// </summary>
        Task<ObtenerJustificanteModificacionTelefonoContactoResponse> 
            ObtenerJustificanteModificacionTelefono(Guid idOperacion);
        #endregion

        /// <summary>
        /// Obtiene el estado de un número de teléfono.
        /// </summary>
        Task<GetEstadoTelefonoContactoResponse> 
            GetEstadoTelefonoContacto(string numeroTelefono);

        #region Información de contrato de un titular del contrato.
        /// <summary>
        /// Verifica que se puede acceder a la contratación.
        /// </summary>
        Task<ValidarContratoUsuarioResponse> 
            ValidarContratoUsuario([Query] ValidarContratoUsuarioRequest request);
        #endregion

        #region Satisfacción de usuario.
        /// <summary>
        /// Crea una petición nueva de satisfacción o consulta si hay alguna abierta y si es asi devuleve su Id.
        /// </summary>
        Task<long> SatisfaccionConsultarCrearNuevo();

        /// <summary>
        /// Envía el resultado de la encuesta.
        /// </summary>
        Task SatisfaccionContestar(long id, TipoSatisfaccion tipoSatisfaccion);
        #endregion

        #region Verificar acceso  

        /// <summary>
        /// Verifica que el cliente Finanzas + puede entrar a la app.
        /// </summary>
        Task<VerificarAccesoUsuarioResponse> VerificarAccesoUsuario();
        #endregion
    }
}
