using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using TorteZa.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Manager encargado de obtener el listado de centros dentales disponible.
    /// </summary>
    public interface ICuadroDentalManager
    {

        /// <summary>
        /// Obtiene el nombre del CuadroMedico seleccionado.
        /// </summary>
        string Nombre { get;}

        /// <summary>
        /// Name of the selected specialty, set by SeleccionarEspecialidad; read it after making a
        /// choice.
        /// </summary>
        string NombreEspecialidad { get;}

        /// <summary>
        /// Clears the manager's state, apart from ResetBusqueada, which clears only the search
        /// filters.
        /// </summary>
        void Reset();

        /// <summary>
        /// Obtiene las opciones de las especializad que se solicitan para realizar la selección del centro médico.
        /// </summary>
        Task<Dictionary<int, string>> ObtenerEspecialidades();

        /// <summary>
        /// Obtiene la lista de localidades a partir de una provincia.
        /// </summary>
        /// <param name="codigoProvincia">Código de la provincia</param>
        Task<Dictionary<string, string>> ObtenerLocalidades(string codigoProvincia);

        /// <summary>
        /// Obtiene la lista de provincias.
        /// </summary>
        Task<Dictionary<string, string>> ObtenerProvincias();

        /// <summary>
        /// Reinicio las opciones de búsqueda.
        /// </summary>
        void ResetBusqueada();

        /// <summary>
        /// Selecciona la especialidad por la que se busca un centro.
        /// </summary>
        /// <param name="idEspecialidad">Identificador de la especialidad</param>
        /// <param name="nombre">Nombre de la especialidad</param>
        void SeleccionarEspecialidad(int idEspecialidad, string nombre);

        /// <summary>
        /// Seleciona la provincia.
        /// </summary>
        /// <param name="codProvincia">Código de la provincia</param>
        void SeleccionarProvincia(string codProvincia);

        /// <summary>
        /// Selecciona la población.
        /// </summary>
        /// <param name="poblacion">Población por la que se hace la búsqueda</param>
        void SeleccionarPoblacion(string poblacion);

        /// <summary>
        /// Selecciona el código postal.
        /// </summary>
        /// <param name="codPostal">Código postal</param>
        void SeleccionarCodigoPostal(string codPostal);

        /// <summary>
        /// Selecciona la denominación del centro médico.
        /// </summary>
        /// <param name="centroMedico">Denominación del centro médico</param>
        void SeleccionarDenominacionCentro(string centroMedico);

        /// <summary>
        /// Centro dental localizado en el mapa.
        /// </summary>
        /// <param name="centro">Posición en el mapa</param>
        /// <param name="distantacias">Distancia mínima por la que se realizará la búsqueda.</param>
        void SeleccionarRegion(MapaPosicion centro, int[] distantacias = null);

        /// <summary>
        /// Obtiene los centros médicos en base al criterio {<see cref="ICuadroDentalManager.ResetBusqueada"/> seleccionado}
        /// </summary>
        Task<IEnumerable<CentroDental>> ObtenerCentrosMedicos();

        /// <summary>
        /// Obtiene la lista de cuadros por las opciones seleccionadas.
        /// </summary>
        Task ObtenerCuadros();
    }
}
