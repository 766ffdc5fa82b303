/*
 * Stores, reads and deletes a password per user. It raises separate events for fingerprint
 * confirmation, fingerprint error and fingerprint incompatibility.
 */
using System;

namespace TorteZa.Core.Services
{
    public interface ISecureStorageService
    {
        void SavePasswordForUser(string user, string password);
        string GetPasswordForUser(string user);
        void DeleteUser(string user);

        event EventHandler OnFingerprintConfirmation;
        event EventHandler OnFingerprintError;
        event EventHandler OnFingerprintIncompatible;
    }
}
