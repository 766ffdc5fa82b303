/*
 * Declares an onboarding flow for a direct-banking customer: validation of customer data, process
 * creation confirmed by SMS, SMS signing of pre-contract documents, creation of user and signing
 * keys, and finalization. Unlike the other contracts here it exposes a TransactionID and a Reset
 * method, and several steps take no arguments, so implementations hold state between calls.
 */
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD;

namespace TorteZa.Core.JaltatixManagers
{
	public interface IAltaTalvotixDirectoManager
	{
		void Reset();
		string TransactionID { get; }
		Task<OnBoardingIbdEstado> GetEstado();
		Task<string> TerminosYCondiciones();
		Task<OnBoardingIbdValidarDatosResponse> ValidarDatosCliente(string nombre, string numDocumento, string telefono, DateTime? fechaNacimiento, string email);
		Task CrearProceso(string pinTarjeta = null);
		Task SolicitarNuevoSMSCrearProceso();
		Task<bool> ValidarCodigoSMSCrearProceso(string claveSms);
		Task<IEnumerable<DocumentoOnBoardingViewModel>> DocumentosPrecontractuales();
		Task SolicitarFirmaDocumentacionPrecontractuales();
		Task SolicitarNuevoSMSFirmaDocumentacionPrecontractuales();
		Task<bool> FirmarDocumentacionPrecontractuales(string claveSms);
		Task<IEnumerable<DocumentoOnBoardingViewModel>> DocumentosContratos();
		Task SolicitarClaveSmsCreacionClaves();
		Task ValidarClaveSmsCreacionClaves(string claveUsuario, string claveFirma, string claveSms);
		Task FinalizarProcesoOnboarding();
		/// <summary>
		/// Returns the user code synchronously from the identity document alone.
		/// </summary>
		string CalcularCodigoUsuario(string documentoIdentidad);
		Task<bool> TieneContratoIbd();
	}
}
