using System;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// Contract for validating keys, phones, email, names and Spanish identity documents.
    /// </summary>
    public interface IValidatorService
    {
        /// <summary>
        /// Verifica que la clave de firma cumple los requisitos:
        /// - 4 números consecutivos
        /// - no tiene dos numeros iguales consecutivos
        /// - no es sucesion
        /// - no sea mesa
        /// - no es una fecha
        /// </summary>
        /// <returns>True si cumple, false si no</returns>
        bool ValidarClaveFirmaNueva(string clave);

        /// <summary>
        /// Verifica que la clave de acceso cumple los requisitos:
        /// - 6 números consecutivos
        /// - no tiene dos numeros iguales consecutivos
        /// - no es sucesion
        /// - no sea mesa
        /// - no es una fecha
        /// </summary>
        /// <returns>True si cumple, false si no</returns>
        bool ValidarClaveAccesoNueva(string clave);

        /// <summary>
        /// Verifica los caracteres inválidos de la descripción o título de la transacción
        /// Caracteres inválidos son aquellos no aceptados en la creación de categorias y etiquetas
        /// Este listado esta componentizico y se accede a el desde la API, por lo que su validacion en cada operación tiene coste elevado
        /// </summary>
        /// <returns>True si el texto es inválido</returns>
        bool ContieneCaracterInvalido(string texto);

        /// <summary>
        /// Checks tag text for personal finance tags.
        /// </summary>
        bool ValidarPfmEtiquetas(string texto);

        /// <summary>
        /// Mobile phone check; ValidarTelefono below covers phone numbers in general.
        /// </summary>
        bool ValidarTelefonoMovil(string telefonoMovil);

        bool ValidarTelefono(string telefono);

        bool ValidarEmail(string email);

        bool ValidarNombrePersona(string texto);

        /// <summary>
        /// General document check; ValidarCIF, EsNIE and ValidarDniYLetra cover each document type.
        /// </summary>
        bool ValidarNumeroDocumento(string numeroDocumento);

        bool ValidarCIF(string numeroDocumento);

        /// <summary>
        /// Calcula la letra de un número de Documento Nacional de Identidad que no la contiene
        /// </summary>
        char CalcularLetraDNI(string numeroDni);

        /// <summary>
        /// True: Valido
        /// </summary>
        bool EsNIE(string numeroDocumento);

        /// <summary>
        /// Returns the age in whole years from fechaNacimiento.
        /// </summary>
        int CalcularEdad(DateTime fechaNacimiento);

        /// <summary>
        /// Checks that the letter matches the digits; see CalcularLetraDNI.
        /// </summary>
        bool ValidarDniYLetra(string numeroDocumento);
    }
}
