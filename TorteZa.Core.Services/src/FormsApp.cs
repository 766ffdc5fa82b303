/*
 * Returns a fixed sample of the contracting carousel for demo mode: two sections, each with two
 * products that open a web address. Nothing is read from the network or from the caller; every
 * call builds new objects and hands them back in an already finished task.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// Answers that the demo mode shares across services.
    /// </summary>
    public class FormsApp
    {
        /// <summary>
        /// The products offered for contracting, in sections.
        /// </summary>
        public Task<object> obtenerCarruselMocks()
        {
            // Typed as object, so callers must cast the result back to
            // ObtenerCarruselContratacionResponse to read the sections.
            object carrusel = new ObtenerCarruselContratacionResponse
            {
                Secciones = new List<SeccionCarrusel>
                {
                    new SeccionCarrusel
                    {
                        // Every product in both sections uses the same action type, WEBEXTERNA,
                        // with its address in RutaAccion.
                        Id = 1,
                        Nombre = "Cuentas y tarjetas",
                        Productos = new List<ProductoCarrusel>
                        {
                            new ProductoCarrusel { Nombre = "Cuenta", TipoAccion = TipoAccion.WEBEXTERNA, RutaAccion = "https://www.bank.example/cuentas" },
                            new ProductoCarrusel { Nombre = "Tarjeta", TipoAccion = TipoAccion.WEBEXTERNA, RutaAccion = "https://www.bank.example/tarjetas" }
                        }
                    },
                    new SeccionCarrusel
                    {
                        Id = 2,
                        Nombre = "Ahorro e inversión",
                        Productos = new List<ProductoCarrusel>
                        {
                            new ProductoCarrusel { Nombre = "Fondos de inversión", TipoAccion = TipoAccion.WEBEXTERNA, RutaAccion = "https://www.bank.example/fondos" },
                            new ProductoCarrusel { Nombre = "Planes de pensiones", TipoAccion = TipoAccion.WEBEXTERNA, RutaAccion = "https://www.bank.example/planes" }
                        }
                    }
                }
            };
            // Task.FromResult hands back a finished task, so awaiting it never yields; no
            // PreExecute step runs here, unlike the demo services.
            return Task.FromResult(carrusel);
        }
    }
}
