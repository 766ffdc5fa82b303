/*
 * Declares the deferral of a movement into a loan: an InicializacionAplazamiento overload seeds
 * the movement and account, then conditions, term options, documents and summaries are read and
 * the signature result is recorded. The parameterless getters can only work from state set by
 * earlier calls such as the initialization and EstablecerSolicitudPrestamo.
 */
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Amortizacion;

namespace TorteZa.Core.JaltatixManagers
{
	public interface IAplazarOperacionManager
	{
		void InicializacionAplazamiento(Movimiento movimiento, Producto cuenta);
		/// <summary>
		/// Overload for when only the account alias and IBAN are known instead of a Producto.
		/// </summary>
		void InicializacionAplazamiento(Movimiento movimiento, string alias, string iban);
		Task<CondicionesAplazamiento> GetCondicionesPrestamo();
		Task<DatosOperacionOriginalAplazamiento> GetDatosOperacionOriginal();
		Task<IEnumerable<int>> GetOpcionesPlazos();
		Task EstablecerSolicitudPrestamo(int plazoMeses);
		DatosOperacionAplazamientoPreFirma GetDatosFormalizacionPrestamo();
		Task<byte[]> DescargarInformacionPrecontractual();
		Task<DescargarContractualPrestamoResponse> DescargarInformacionPostContratacion();
		DatosOperacionAplazamientoFirmado GetDatosAplazamientoResumen();
		Task EstablecerNombrePrestamoSegunConcepto();
		string IdSimulacion { get; }
		void EstablecerResultadoFirma(FinalizarPrestamoResponse finalizarPrestamoResponse);
	}
}
