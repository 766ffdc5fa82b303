using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using MvvmCross;
using TorteZa.Core;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;

namespace TorteZa.Tests;

// Rules that read a state under one name while the demo or an older record gives it under another.
public class EnumAliasTests
{
    // The demo's strong-authentication process starts in the state the manager waits for (else it
    // throws "Estado incorrecto") and finishes in the state it counts as done.
    [Fact]
    public void TheDemoScaProcessStartsAndFinishes()
    {
        DemoApp.StartDemo();
        var sca = Mvx.IoCProvider.Resolve<ISCAManager>();

        var proceso = sca.IniciarProceso(OperacionSca.ConsultaMovimientosMas90Dias).Result;

        Assert.True(sca.FinalizarProceso(proceso.IdProcesoSca, [new ValidacionSca { Tipo = TipoCampoSca.Sms, Valor = "123456" }]).Result);
    }

    // A remembered user saved before the biometric states existed, with the fingerprint on, is
    // read back as one whose biometric sign-in the public home offers.
    [Fact]
    public void AnOlderRememberedUserWithFingerprintKeepsBiometricSignIn()
    {
        DemoApp.Start();
        Mvx.IoCProvider.Resolve<IFileService>().WriteTextFile("user_recordado.txt", new RememberUserModel { UserName = "123456", TouchID = true });

        Mvx.IoCProvider.Resolve<IUserManager>().GetUser();

        Assert.Equal(TouchIdSelectedAccess.Touchidfiles, App.RememberUser.TouchIdStatus);
    }
}
