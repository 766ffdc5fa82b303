/*
 * Describes one navigation target: an external web page, an internal web page, or an app page
 * given by its view model type, plus string parameters for it. The constructor is private, so
 * instances come only from the static factories. Each factory sets the flag or type for its kind
 * and fills ParametrosNavegacion, which the constructor has already created. The static strings
 * hold fixed section titles.
 */
using System.Collections.Generic;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core
{
    public class EnlaceNavegacion
    {
        public static string MisProductos ="Mis productos";
        public static string Transferencias ="Transferencias";
        public static string Prestamos ="Prestamos";

        public static string Cuentas = "Cuentas";
        public static string DetalleCuenta = "Detalle de cuenta";

        public static string Tarjetas = "Tarjetas";
        public static string DetalleTarjeta = "Detalle tarjeta";
        public static string RecargarTarjeta = "Recargar tarjeta";
        public static string DescargarTarjeta = "Descargar tarjeta";
        public static string ActivarTarjeta = "Activar tarjetea";
        public static string BloquearTarjeta = "Anular tarjeta";

        public static string Valores = "Valores";
        public static string InformacionBurstail = "Informacion bursatil";
        public static string CompraValores = "Comprar Valores";
        public static string VentaValores = "Venta Valores";
        public static string DetalleValor = "Detalle valor";
        public static string DetalleOrden = "Detalle orden";

        public bool EsWebExterna { get; set; }
        public bool EsWebInterna { get; set; }
        public string Icono { get; set; }
        public string Titulo { get; set; }
        public TipoAccion TipoNavegacion { get; set; }
        public Dictionary<string, string> ParametrosNavegacion { get; set; }
        public Type ViewmodelDestino { get; set; }

        /// <summary>
        /// Creating the dictionary here lets the web factories add to ParametrosNavegacion through
        /// a nested initializer. Objects from the factories never start with it null.
        /// </summary>
        private EnlaceNavegacion()
        {
            ParametrosNavegacion = new Dictionary<string, string>();    
        }

        public static EnlaceNavegacion CrearConEnlace(Enlace enlace, Dictionary<string, string> parameters )
        {
            return new ()
            {
               
            };
        }
        /// <summary>
        /// T is stored as ViewmodelDestino. Passing no parameters (null) leaves an empty
        /// dictionary.
        /// </summary>
        public static EnlaceNavegacion CrearConViewModelDestino<T>(Dictionary<string, string> parameters = null) where T : IBaseViewModel
        {
            // The caller's dictionary is stored by reference, not copied, so later edits by the
            // caller change this link's parameters.
            return new()
            {
                ParametrosNavegacion = parameters ?? new Dictionary<string, string>(),
                TipoNavegacion = TipoAccion.InternalPage,
                ViewmodelDestino = typeof(T),
            };
        }

        public static EnlaceNavegacion CrearConWebExterna(string url)
        {
            return new()
            {
                EsWebExterna = true,
                ParametrosNavegacion ={ { ParamKeys.Url, url } }
            };
        }

        public static EnlaceNavegacion CrearConWebInterna(string url)
        {
            return new()
            {
                EsWebInterna = true,
                ParametrosNavegacion = { { ParamKeys.Url, url } }
            };
        }

        /// <summary>
        /// Keys used in ParametrosNavegacion; both web factories store their address under Url.
        /// </summary>
        public static class ParamKeys
        {
            public static string Title = "title";
            public static string Url = "url";
        }
    }
}
