using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.IoC;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace TorteZa.Core.Services
{
    public class ValidatorService : IValidatorService
    {
        #region Propiedades de la clase

        //Orden de las letras que acompañan al DNI
        private const string OrdenCaracteresSecuenciaDNI = "TRWAGMYFPDXBNJZSQVHLCKE";
        #endregion

        #region Métodos publicos de la clase

        public bool ValidarClaveFirmaNueva(string clave)
        {
            // Only the first five characters are checked. Input shorter than five characters is
            // rejected.
            return clave.Length >= 5 && IsDigit(clave.Substring(0, 5).ToCharArray());
        }

        public bool ValidarClaveAccesoNueva(string clave)
        {
            // An empty string returns false, because IsDigit starts from false and the loop never
            // runs.
            return IsDigit(clave.ToCharArray());
        }

        public bool ValidarNombrePersona(string nombre)
        {
            return IsLetter(nombre);
        }

        public bool ContieneCaracterInvalido(string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return false;
            //Caracteres no permitidos en el texto
            return texto.IndexOfAny(new char[] { '"', 'Û', '&', 'â', '\'', '(', '»', '<', '?', '¿', '/', '\\','|','>','<','?' ,'#','{','}','[',']'}) != -1;
        }

        private bool IsLetter(string texto)
        {
            // Whitespace-only or empty names are rejected. Null throws on Trim.
            if (!string.IsNullOrEmpty(texto.Trim()))
            {
                return texto.Trim().ToCharArray().All(c => char.IsLetter(c) || char.IsWhiteSpace(c));
            }

            return false;
        }

        public bool ValidarPfmEtiquetas(string texto)
        {
            // Allows ASCII letters, digits, space, comma and ñ/Ñ. Empty or null counts as valid.
            return String.IsNullOrEmpty(texto) || Regex.IsMatch(texto, @"^[a-zA-Z0-9\u0020\u002C\u00F1\u00D1]+$");
        }
        
        private bool IsDigit(char[] array)
        {
            bool isDigit = false;
            foreach (var letra in array)
            {
                // The result is the check on the last character examined, so one non-digit makes
                // the whole array fail.
                isDigit = Char.IsDigit(letra);

                if (!isDigit)
                {
                    break;
                }
            }

            return isDigit;
        }

        public bool ValidarTelefonoMovil(string telefonoMovil)
        {
            if (!string.IsNullOrEmpty(telefonoMovil))
            {
                if (telefonoMovil.StartsWith("+376-"))
                {
                    // Numbers starting with +376- must have exactly 6 digits after the dash,
                    // ignoring spaces.
                    return telefonoMovil.Split("-")[1].Replace(" ", "").Length == 6;
                }
                else
                {
                    // Every other number must contain a dash with at least one character after it,
                    // or it is rejected. Only numbers starting with 6 or 7 and having 9 digits
                    // pass.
                    var partes = telefonoMovil.Split("-");
                    if (partes.Length < 2 || partes[1].Length == 0)
                        return false;
                    var numero = partes[1];

                    char primerNumero = telefonoMovil.Split("-")[1][0];

                    if (primerNumero == '6' || primerNumero == '7')
                    {
                        return numero.Replace(" ", "").Length == 9;
                    }
                }
            }

            return false;
        }

        public bool ValidarTelefono(string telefono)
        {
            if(string.IsNullOrEmpty(telefono))
            {
                return true;
            }

            // Allows an optional 2–3 digit prefix with an optional separator, then 9 to 30 digits
            // not starting with 0. An empty value counts as valid.
            Regex regex = new Regex(@"^([\+]?[0-9]{2,3}[-,\s]?)?[1-9][0-9]{8,29}$");
            return regex.IsMatch(telefono.Replace(" ", string.Empty));
        }

        /// <summary>
        /// Comprobar que el email a validar cumpla con el formato deseado
        /// </summary>
        public bool ValidarEmail(string email)
        {
            string emailRegEx = @"^([A-Z|a-z|0-9](\.|_|-|\+){0,1})+[A-Z|a-z|0-9]\@([A-Z|a-z|0-9])+((\.|-){0,1}[A-Z|a-z|0-9])+\.[A-Za-z]{2,3}$";

            //Caso especial que en el campo e-mail el usuario no deja nada. Retornamos que el e-mail es correcto
            if (string.IsNullOrEmpty(email))
            {
                return true;
            }

            //Correo informado. Lo validamos
            Regex regex = new Regex(emailRegEx);
            return regex.IsMatch(email.Trim());
        }

        /// <summary>
        /// Determina si el numero de doc recibido — DNI o NIE — es correcto
        /// </summary>
        /// <param name="numeroDocumento"></param>
        /// <returns>
        /// bool
        /// </returns>
        public bool ValidarNumeroDocumento(string numeroDocumento)
        {
            //Caso poco habitual, pero el número de documento llega null o vacío
            if (String.IsNullOrEmpty(numeroDocumento))
                return false;

            string numDoc = numeroDocumento;
            bool valido = false;
            Regex reg;

            // Short input is left-padded with zeros to 9 characters. For example, "1234567L"
            // becomes "01234567L".
            while (numDoc.Length < 9)
                numDoc = "0" + numDoc;

            //La expresión para un DNI: 8 números + 1 letra, mayúsculas o minúsculas, para un NIE: X, Y o Z al inicio
            reg = new Regex(@"^[0-9]{8,8}[A-Za-z]$|^[X-Zx-z][0-9]{7,7}[A-Za-z]$");
            valido = reg.IsMatch(numDoc);

            return valido;
        }

        /// <summary>
        /// Determina si el DNI o NIE recibido es válido, no solo que tenga el formato correcto
        /// </summary>
        /// <param name="numeroDocumento"></param>
        /// <returns>
        /// bool validDni
        /// </returns>
        public bool ValidarDniYLetra(string numeroDocumento)
        {
            //Caso poco habitual, pero el número de documento llega null o vacío
            if (String.IsNullOrEmpty(numeroDocumento))
                return false;

            string numDoc = numeroDocumento;
            bool validDni = false;
            Regex reg;

            while (numDoc.Length < 9)
                numDoc = "0" + numDoc;
            
            //Solo evaluamos DNIs, vemos que tenga 8 números y una letra (en mayúsculas o minúsculas)
            reg = new Regex(@"^[0-9]{8}[TRWAGMYFPDXBNJZSQVHLCKEtrwagmyfpdxbnjzsqvhlcke]$");
            if (reg.IsMatch(numDoc))
            {
                string orden = OrdenCaracteresSecuenciaDNI;

                numDoc = numDoc.Substring(0, 8);

                int num = int.Parse(numDoc);

                // The letter is taken from the original input. Padding only adds leading zeros, so
                // the last character is the same.
                char letraCalculada = Char.ToUpper(numeroDocumento.Last());

                // The check letter is the number mod 23 indexed into the letter sequence. For
                // example, 12345678 % 23 = 14, which gives 'Z'.
                if (orden[num % 23].Equals(letraCalculada))
                    validDni = true;
            }

            return validDni;
        }

        public bool ValidarCIF(string numeroDocumento)
        {
            if (string.IsNullOrEmpty(numeroDocumento))
                return false;

            bool validDni;
            Regex reg;

            // Letter, 7 digits, then a digit or A–J. Only the format is checked; the control
            // character is not verified.
            reg = new Regex(@"^([ABCDEFGHJKLMNPQRSUVWabcdefghjklmnpqrsuvw])([0-9]{7})([0-9A-Ja-j])$");
            validDni = reg.IsMatch(numeroDocumento);

            return validDni;
        }

        /// <summary>
        /// Se calcula la letra que corresponde a una secuencia de un DNI
        /// </summary>
        /// <param name="numeroDni"></param>
        /// <returns>
        /// La letra calculada
        /// </returns>
        public char CalcularLetraDNI(string numeroDni)
        {
            // At most 8 characters. Spaces are removed only for parsing, so "1234 567" counts as 8
            // characters and parses as 1234567.
            if (string.IsNullOrEmpty(numeroDni) || numeroDni.Length > 8 || !int.TryParse(numeroDni.Replace(" ", ""), out int num))
                throw new ArgumentException("Formato de DNI incorrecto");

            string orden = "TRWAGMYFPDXBNJZSQVHLCKE";

            return orden[num % 23];
        }

        /// <summary>
        /// Determina y retorna la edad del cliente en base a la fecha de nacimiento recibida
        /// </summary>
        /// <param name="fechaNacimiento"></param>
        /// <returns></returns>
        public int CalcularEdad(DateTime fechaNacimiento)
        {
            // Save today's date.
            var today = System.DateTime.Now;

            // Calculate the age.
            var edad = today.Year - fechaNacimiento.Year;

            // Subtract one year if the birthday has not yet arrived this year
            if (fechaNacimiento.Month > today.Month || (fechaNacimiento.Month == today.Month && fechaNacimiento.Day > today.Day))
                edad--;

            return edad;
        }


        /// <summary>
        /// Validamos que se cumple el formato de NIE del cliente recibido.
        /// </summary>
        /// <param name="numeroDocumento"></param>
        /// <returns>
        /// True o False que determina que número de documento recibido contiene una letra X, Y o Z al inicio. 
        /// </returns>
        public bool EsNIE(string numeroDocumento)
        {
            Regex reg = new Regex(@"[XYZ]");

            if(ValidarNumeroDocumento(numeroDocumento))
            {
                // Only documents that pass the DNI/NIE format check are tested, so the first
                // character decides X, Y or Z.
                return reg.IsMatch(numeroDocumento.ToUpper()[0].ToString());
            } 
            else
                return false;
        }

        #endregion
    }
}
