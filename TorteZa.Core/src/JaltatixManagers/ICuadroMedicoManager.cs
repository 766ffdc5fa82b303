using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using TorteZa.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Manager encargado de obtener el listado de cuadros médicos disponibles.
    /// </summary>
    public interface ICuadroMedicoManager
    {
        /// <summary>
        /// Selecciona el cuadro médico actualmente.
        /// </summary>
        /// <param name="cuadro">Cuadro seleccionado</param>
        /// <param name="urgencias">Indica si ha seleccionado el cuadro de urgencias</param>
        /// <param name="nombre">Nombre del cuadro</param>
        void SeleccionarCuadro(CuadroMedico cuadro, bool urgencias, string nombre);

        /// <summary>
        /// Obtiene el nombre del CuadroMedico seleccionado.
        /// </summary>
        string Nombre { get; }

        /// <summary>
        /// Indica si se ha seleccionado el cuadro médico de urgencias.
        /// </summary>
        bool EsUrgencias { get; }

        /// <summary>
        /// Name of the chosen specialty, taken from the name passed to SeleccionarEspecialidad, not
        /// looked up again.
        /// </summary>
        string NombreEspecialidad { get; }

        /// <summary>
        /// Reinicio las opciones de búsqueda.
        /// </summary>
        void ResetBusqueada();

        /// <summary>
        /// Vacía este singleton.
        /// </summary>
        void Clear();

        /// <summary>
        /// Obtiene la lista de cuadros por las opciones seleccionadas.
        /// </summary>
        Task<IEnumerable<CuadroMedico>> ObtenerCuadros();

        /// <summary>
        /// Obtiene las opciones de las especializad que se solicitan para realizar la selección del centro médico.
        /// </summary>
        Task<Dictionary<int, string>> ObtenerEspecialidades();

        /// <summary>
        /// Obtiene la lista de provincias.
        /// </summary>
        Task<Dictionary<string, string>> ObtenerProvincias();

        /// <summary>
        /// Obtiene la lista de localidades a partir de una provincia.
        /// </summary>
        /// <param name="codigoProvincia">Código de la provincia</param>
        Task<Dictionary<string, string>> ObtenerLocalidades(string codigoProvincia);

        /// <summary>
        /// Obtiene los centros médicos en base al criterio {<see cref="ICuadroMedicoManager.ResetBusqueada"/> seleccionado}
        /// </summary>
        Task<IEnumerable<CentroMedico>> ObtenerCentrosMedicos();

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
        /// Centro médico localizado en el mapa.
        /// </summary>
        /// <param name="centro">Posición en el mapa</param>
        /// <param name="distantacias">Distancia mínima por la que se realizará la búsqueda.</param>
        void SeleccionarRegion(MapaPosicion centro, int[] distantacias = null);
    }
}
