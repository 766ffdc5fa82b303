namespace TorteZa.Core.Models
{
    /// <summary>
    /// The user the app remembers between sessions: who they are, what kind of login they had,
    /// which products they hold and how they sign in by biometrics.
    /// </summary>
    public class RememberUserModel
    {
        public string UserName { get; set; }
        public string FullName { get; set; }
        public int NICI { get; set; }
        public byte[] UserAvatar { get; set; }

        public bool IsEmpresa { get; set; }
        public bool IsFamilia { get; set; }
        public bool IsSoloConsultas { get; set; }
        public bool AccesoBeltelin { get; set; }

        public bool TouchID { get; set; }
        public TouchIdSelectedAccess TouchIdStatus { get; set; }

        public bool? TienePensiones { get; set; }
        public bool? TienePlanesEmpleo { get; set; }
        public bool? TieneCuentaDeFondos { get; set; }
        public bool? TieneValoresContratados { get; set; }
    }
}
