/*
 * Saved beneficiary account record with identification, address and trust-account fields; only
 * AliasStr has logic, building a label from Alias.
 */
namespace TorteZa.Core.Models;

public class CuentaAgenda
{
    public string NombreBeneficiario { get; set; }

    public string Alias { get; set; }

    /// <summary>
    /// Computed on every read and never stored: a null or empty Alias gives "Sin alias", otherwise
    /// Alias "Casa" yields "Alias: Casa".
    /// </summary>
    public string AliasStr
    {
        get
        {
            // A whitespace-only alias is not empty, so "  " produces "Alias:   ".
            if (string.IsNullOrEmpty(Alias))
            {
                return "Sin alias";
            }

            return $"Alias: {Alias}";
        }
    }

    public string IBAN { get; set; }

    public string NumeroCuenta { get; set; }

    public bool EsIban { get; set; }

    public bool EsIbanSepa { get; set; }

    public string Domicilio { get; set; }

    public string Poblacion { get; set; }

    public string Pais { get; set; }

    public string Bic { get; set; }

    public string CodigoPais { get; set; }

    public int Id { get; set; }

    public bool EsCuentaConfianza { get; set; }

    public string FechaUltimaModificacion { get; set; }

    public decimal ImporteMaximoCuentaConfianza { get; set; }

    public CuentaAgenda()
    {
    }
}
