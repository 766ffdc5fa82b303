/*
 * Declares asynchronous workshop queries, each taking a contract request and returning a contract
 * response, beside void Seleccionar methods and Reset. Because those return nothing, any filter
 * they set must be held by the implementing object between calls.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto;
using TorteZa.Core.Models;

namespace TorteZa.Core.JaltatixManagers
{
	public interface ICuadroTalleresManager
	{
		void Reset();
		string Nombre { get; }
		Task<GetTalleresMotosResponse> GetTalleresMotos(GetTalleresMotosRequest request);
		Task<GetTalleresCarroceriaReponse> GetTalleresVehiculosCarroceria(GetTalleresCarroceriaRequest request);
		Task<GetTalleresRoturaLunasResponse> GetTalleresRoturaLunas(GetTalleresRoturaLunasRequest request);
		Task<GetTalleresVerificadoresResponse> GetTalleresVerificadores(GetTalleresVerificadoresRequest request);
		Task<GetProvinciasResponse> GetProvincias();
		Task<GetTalleresServiciosResponse> GetTalleresServicios(GetTalleresServiciosRequest request);

		/// <summary>
		/// TipoTaller is nested in the CuadroTalleresManager class, so this contract depends on
		/// that concrete type.
		/// </summary>
		Task<IEnumerable<Taller>> ObtenerTalleres(CuadroTalleresManager.TipoTaller tipoTaller);
		void SeleccionarTipoTaller(int Id, string nombre);
		void SeleccionarProvincia(string codProvincia);
		void SeleccionarPoblacion(string poblacion);
		void SeleccionarCodigoPostal(string codPostal);
		void SeleccionarDenominacionCentro(string centroMedico);
		void SeleccionarCarroceriaPremium(bool premium);
		/// <summary>
		/// distantacias defaults to null, so callers may pass only the centre.
		/// </summary>
		void SeleccionarRegion(MapaPosicion centro, int[] distantacias = null);
	}
}
