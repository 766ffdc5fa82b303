/*
 * Transfer order data: both origin and destination appear in plain, numbered and IBAN forms, plus
 * the destination BIC, amount, currency, fee, concept, beneficiary and flags.
 */
namespace TorteZa.Core.Models;

public class TransferenciasTransferenciaRequest
{
    public TipoTransferencia Tipo { get; set; }

    public int NumeroTransferencia { get; set; }

    public string CuentaOrigen { get; set; }

    public string CuentaDestino { get; set; }

    public string CuentaOrigenNumero { get; set; }

    public string CuentaDestinoNumero { get; set; }

    public string CuentaOrigenIBAN { get; set; }

    public string CuentaDestinoIBAN { get; set; }

    public string BancoDestinoBIC { get; set; }

    /// <summary>
    /// Importe and Comision are separate doubles; nothing here adds the fee to the amount.
    /// </summary>
    public double Importe { get; set; }

    public string Moneda { get; set; }

    public double Comision { get; set; }

    public string Concepto { get; set; }

    public string Beneficiario { get; set; }

    /// <summary>
    /// DesdeAgenda and TransferenciaInmediata are plain flags that default to false, separate from
    /// the Tipo value.
    /// </summary>
    public bool DesdeAgenda { get; set; }

    public string Ordenante { get; set; }

    public bool TransferenciaInmediata { get; set; }

    public TransferenciasTransferenciaRequest()
    {
    }
}
