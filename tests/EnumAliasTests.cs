using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using MvvmCross;
using TorteZa.Core;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;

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

        try
        {
            Mvx.IoCProvider.Resolve<IUserManager>().GetUser();

            Assert.Equal(TouchIdSelectedAccess.Touchidfiles, App.RememberUser.TouchIdStatus);
        }
        finally
        {
            // The remembered user goes with this start's folder: the next start finds none.
            App.RememberUser = null;
        }
    }

    // The demo's health policies (line Salud) are the health and dental cover that the insurance
    // manager reads (SaludODental): the medical and dental directories open from all operations
    // and load, instead of closing on the "no active insurance" notice.
    [Fact]
    public void TheMedicalAndDentalDirectoriesFindTheDemoHealthPolicy()
    {
        DemoApp.StartDemo();
        DemoApp.Screen<HomeResumenViewModel>().GoToOperationsViewCommand.Execute();
        var operativas = DemoApp.Screen<OperativasViewModel>();
        DemoApp.Until(() => operativas.GroupedItems != null, "operations");
        var seguros = operativas.GroupedItems.Single(g => g.Key == "Seguros");

        _ = operativas.OperativaSelectedCommand.ExecuteAsync(seguros.Single(e => e.Titulo == "Cuadro médico"));
        var medico = DemoApp.Screen<CuadroMedicoWelcomeViewModel>();
        DemoApp.Until(() => medico.InitializeTask?.Task.IsCompleted == true, "medical directory loaded");
        Assert.True(medico.TieneAsistenciaSanitaria && medico.TieneAsistenciaDental);

        _ = operativas.OperativaSelectedCommand.ExecuteAsync(seguros.Single(e => e.Titulo == "Asistencia dental"));
        var dental = DemoApp.Screen<CuadroDentalWelcomeViewModel>();
        DemoApp.Until(() => dental.InitializeTask?.Task.IsCompleted == true, "dental directory loaded");
        Assert.False(dental.IsBusy);
    }
}
