using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Models.ConsultaDatosUsuario;

namespace TorteZa.Core.Models
{
    /// <summary>
    /// Instant-payment user data. Most fields are only filled when BM Express is active, so they
    /// can be null or default otherwise. Dni is the exception and always comes filled.
    /// </summary>
    public class DatosUsuarioBizum
    {
        /// <summary>
        /// Id de la conexión en ceca.
        /// Solo se utiliza en determinadas situaciones
        /// como es el caso uno de los puntos de entrada de
        /// las transferencias bizum.
        /// </summary>
        public string CecaSesionId;

        /// <summary>
        /// El alias o nick del usuario
        /// </summary>
        public string Nick;

        /// <summary>
        /// Nombre del usuario si tiene BM Express activado
        /// </summary>
        public string Nombre;

        /// <summary>
        /// Apellidos del usuario si tiene BM Express activado
        /// </summary>
        public string Apellidos;

        /// <summary>
        /// Email del usuario si tiene BM Express activado
        /// </summary>
        public string Email;

        /// <summary>
        /// Número de móvil del usuario si tiene BM Express activado
        /// </summary>
        public string Movil;

        /// <summary>
        /// Documento de identidad (1) DNI / (2) CIF / (3) NIE / (6) Nro PAsport / (7) CIFE
        /// Solo viene informado si el usuario tiene BM Express activado
        /// </summary>
        public DocumentoIdentidadTipo TipoDocumento;

        /// <summary>
        /// Número de documento de identidad (1) DNI / (2) CIF / (3) NIE / (6) Nro PAsport / (7) CIFE
        /// Este campo siemrpe está rellenado
        /// </summary>
        public string Dni;

        /// <summary>
        /// Indica si el servicio está activo / inactivo.
        /// No tiene nada que ver con la shion BM express
        /// </summary>
        public EstadoConsultaUsuarios EstadoUsuario;

        /// <summary>
        /// Alias de la cuenta asociada. Si el usuario está desactivado vendá vacío
        /// Solo viene informado si el usuario tiene BM Express activado
        /// </summary>
        public CuentasBancariasUsuario CuentaUsuario;

        /// <summary>
        /// Si el usuario tiene línea roja o no.
        /// Solo viene informado si el usuario tiene BM Express activado
        /// </summary>
        public bool TieneC2Er;

        /// <summary>
        /// Pin del usuario
        /// </summary>
        public string Pin;

        /// <summary>
        /// Indica si la notificación de bizum está activa o inactiva por parte del usuario
        /// </summary>
        public bool TieneNotificacionActivaBizum;


        /// <summary>
        /// Only the Activo state counts as enabled. Any other EstadoUsuario value returns false,
        /// even if the BM Express data is present.
        /// </summary>
        public bool IsBizumActivado()
        {
            return EstadoUsuario == EstadoConsultaUsuarios.ACTV;
        }
    }
}
