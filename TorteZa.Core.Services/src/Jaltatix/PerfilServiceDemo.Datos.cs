/*
 * Provides the profile service's demo implementation from fixed in-memory data instead of a remote
 * backend. Deleting a photo always reports success after the base class's PreExecute has run.
 * Static fields hold a product list, two transfer-limit records, a phone-banking flag and a
 * beneficiary agenda. Being static, this data is shared by every instance of the class for the
 * life of the process.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado.Models;
using System.Security.Cryptography;
using Refit;


namespace TorteZa.Core.Services.Jaltatix;

public partial class PerfilServiceDemo: BaseServiceDemo, IPerfilService
{
    /// <summary>
    /// Builds an accepted response, with Rejected false and an empty message, so callers take the
    /// deletion as successful; nothing is actually removed.
    /// </summary>
    public async Task<EliminarFotoResponse> EliminarFoto()
    {
        var response = new EliminarFotoResponse
        {
            Rejected = false,
            RejectedMessage = string.Empty
        };
        // PreExecute from the base class is awaited before the response is handed back, so if it
        // throws, the caller gets the exception instead of the success response.
        await PreExecute();
        // Task.FromResult wraps a value that is already available, so this second await finishes
        // at once and only returns the prepared response.
        return await Task.FromResult(response);
    }

    /// <summary>
    /// Eight products, two for each ClaseCuenta value, with Orden running from 1 to 8 in list
    /// order. All of them are consultable, operable and visible. Because the list is static, a
    /// change made through one instance is seen by all others.
    /// </summary>
    private static List<PerfiladoProducto> productosPerfilado = new List<PerfiladoProducto>()
    {
        new PerfiladoProducto
        {
            Alias = "Producto 1",
            ClaseCuenta = "AH",
            Numero = "123456781234123411",
            Orden = 1,
            EsConsultable = true,
            EsOperable = true,
            Oculto = false
        },
        new PerfiladoProducto
        {
            Alias =  "Producto 2",
            ClaseCuenta = "AH",
            Numero = "123456781234123422",
            Orden = 2,
            EsConsultable = true,
            EsOperable = true,
            Oculto = false
        },
        new PerfiladoProducto
        {
            Alias =  "Producto 3",
            ClaseCuenta = "TS",
            Numero = "123456781234123433",
            Orden = 3,
            EsConsultable = true,
            EsOperable = true,
            Oculto = false
        },
        new PerfiladoProducto
        {
            Alias =  "Producto 4",
            ClaseCuenta = "TS",
            Numero = "123456781234123444",
            Orden = 4,
            EsConsultable = true,
            EsOperable = true,
            Oculto = false
        },
        new PerfiladoProducto
        {
            Alias =  "Producto 5",
            ClaseCuenta = "VA",
            Numero = "12345678123412355",
            Orden = 5,
            EsConsultable = true,
            EsOperable = true,
            Oculto = false
        },
        new PerfiladoProducto
        {
            Alias =  "Producto 6",
            ClaseCuenta = "VA",
            Numero = "12345678123412366",
            Orden = 6,
            EsConsultable = true,
            EsOperable = true,
            Oculto = false
        },
        new PerfiladoProducto
        {
            Alias =  "Producto 7",
            ClaseCuenta = "SG",
            Numero = "12345678123412377",
            Orden = 7,
            EsConsultable = true,
            EsOperable = true,
            Oculto = false
        },
        new PerfiladoProducto
        {
            Alias =  "Producto 8",
            ClaseCuenta = "SG",
            Numero = "12345678123412388",
            Orden = 8,
            EsConsultable = true,
            EsOperable = true,
            Oculto = false
        },
    };

    /// <summary>
    /// Holds Acumulado 100 against a Limite of 700 with SinLimites set to true. The traspasos
    /// record below sets the flag to false, so the two fixtures cover both states of it.
    /// </summary>
    private static LimiteDto limiteTransferencia = new LimiteDto
    {
        Acumulado = 100,
        AcumuladoContrato = 500,
        Limite = 700,
        SinLimites = true,
    };

    /// <summary>
    /// Holds Acumulado 150, AcumuladoContrato 1000 and Limite 1500, with SinLimites false.
    /// </summary>
    private static LimiteDto limiteTraspasos = new LimiteDto
    {
        Acumulado = 150,
        AcumuladoContrato = 1000,
        Limite = 1500,
        SinLimites = false,
    };


    /// <summary>
    /// Starts as true and is static, so its current value is shared by every instance rather than
    /// reset per object.
    /// </summary>
    private static bool bancaTelefonica = true;

    /// <summary>
    /// Has nothing to set up, because every field is a static initializer that runs once for the
    /// type, not once for each instance.
    /// </summary>
    public PerfilServiceDemo()
    {
    }

    /// <summary>
    /// Six agenda entries. In each one CuentaDestino is the Iban with its two leading letters
    /// removed, for example ES5673… becomes 5673…. Only the first entry sets TipoBeneficiario; the
    /// others keep the property's default. Entries three and six have EsIbanSepa false, and only
    /// the last two fill in Poblacion, Pais, Bic and Domicilio.
    /// </summary>
    private static List<RegistroAgendaBeneficiarioDto> listaAgenda = new List<RegistroAgendaBeneficiarioDto>()
    {
        new RegistroAgendaBeneficiarioDto
        {
            // Zona nacional
            Poblacion = "",
            Pais = "",
            Id = 1,
            Iban = "ES7812121212121212121212",
            EsIbanSepa = true,
            EsIban = true,
            Bic = "",
            CodigoPais = "",
            CuentaDestino = "7812121212121212121212",
            Destinatario = "PersonaUno",
            Domicilio = "",
            TipoBeneficiario = TipoBeneficiario.Propia
        },
        new RegistroAgendaBeneficiarioDto
        {
            // Zona nacional
            Poblacion = "",
            Pais = "",
            Id = 2,
            Iban = "ES5673737373737373737373",
            EsIbanSepa = true,
            EsIban = true,
            Bic = "",
            CodigoPais = "",
            CuentaDestino = "5673737373737373737373",
            Destinatario = "PersonaDos",
            Domicilio = "",
        },
        new RegistroAgendaBeneficiarioDto
        {
            Poblacion = "",
            Pais = "",
            Id = 3,
            Iban = "ES8703030303030303030303",
            EsIbanSepa = false,
            EsIban = true,
            Bic = "",
            CodigoPais = "",
            CuentaDestino = "8703030303030303030303",
            Destinatario = "PersonaTres",
            Domicilio = "",
        },
        new RegistroAgendaBeneficiarioDto
        {
            Poblacion = "",
            Pais = "",
            Id = 4,
            Iban = "ES2905050505050505050505",
            EsIbanSepa = true,
            EsIban = true,
            Bic = "",
            CodigoPais = "",
            CuentaDestino = "2905050505050505050505",
            Destinatario = "PersonaCuatro",
            Domicilio = "",
        },
        new RegistroAgendaBeneficiarioDto
        {
            // Zona UE
            Poblacion = "Frankfurt",
            Pais = "Alemania",
            Id = 5,
            Iban = "ES8179797979797979797979",
            EsIbanSepa = true,
            EsIban = true,
            Bic = "DEUTDEFF",
            CodigoPais = "",
            CuentaDestino = "8179797979797979797979",
            Destinatario = "PersonaCinco",
            Domicilio = "Calle Demo, 123"
        },
        new RegistroAgendaBeneficiarioDto
        {
            // Zona UE
            Poblacion = "Frankfurt am Main",
            Pais = "Alemania",
            Id = 5,
            Iban = "ES9134343434343434343434",
            EsIbanSepa = false,
            EsIban = true,
            Bic = "AGBLLT2XTGT",
            CodigoPais = "",
            CuentaDestino = "9134343434343434343434",
            Destinatario = "PersonaSeis",
            Domicilio = "Calle Demo, 678"
        }
    };
}
