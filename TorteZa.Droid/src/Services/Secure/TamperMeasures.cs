using Android.Content;
using Android.Content.PM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace TorteZa.Droid.Services.Secure
{
    /// <summary>
    /// Checks that the installed app is signed with the bank's release certificate, so that a
    /// repackaged app fails. The certificate is compared by the SHA-256 hash of its bytes.
    /// </summary>
    public class TamperMeasures
    {
        /// <summary>
        /// SHA-256 hashes (hex) of the release signing certificate. The code does not hold them, so
        /// no signature matches and the check fails.
        /// </summary>
        private static readonly string[] ValidSignatureHashes = { };

        public static bool CheckValidAppSignature(Context context, IList<string> info)
        {
            try
            {
                var packageInfo = context.PackageManager.GetPackageInfo(context.PackageName, PackageInfoFlags.Signatures);
                var signatures = packageInfo.Signatures ?? new Signature[0];

                // Every certificate the app is signed with must be a known one.
                if (signatures.Length > 0 && signatures.All(s => ValidSignatureHashes.Contains(Hash(s))))
                {
                    return true;
                }
            }
            catch (Exception)
            {
                // A package that cannot be read counts as modified.
            }

            info.Add("Firma de la aplicación no válida");
            return false;
        }

        private static string Hash(Signature signature)
        {
            return Convert.ToHexString(SHA256.HashData(signature.ToByteArray()));
        }
    }
}
