/*
 * Each test starts the top-up service on a free local port and drives its SaldoRecargaM,
 * RecargaEWSandroid and Ventas calls through a WCF channel built from the generated
 * ApplicationServicesPortType contract. The request cadenas take the Recarga shape that Cadena
 * builds, and answers are read with the same XML and "||" splitting the program uses. xUnit builds
 * a new instance for every test, so each test gets its own server, loaded fresh from cuentas.txt
 * with untouched balances.
 */
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Xml.Linq;
using JalleTo.ServicioVelneMex;
using Xunit;

namespace JalleTo.Tests;

/// <summary>
/// The program's calls to the top-up service, with the cadenas that login.xaml.cs and MainWindow.xaml.cs
/// build, against the stand-in of stubs/ServicioVelneMex; each answer is read as the program reads it
/// </summary>
public class ServicioTests
{
    const string ErrorLogin = "Error en Login: Verifique usuario y contrasena";
    readonly ApplicationServicesPortType cliente;

    public ServicioTests()
    {
        // Binding to port 0 lets the OS pick an unused port; the listener is stopped only so the
        // service can claim that port.
        var libre = new TcpListener(IPAddress.Loopback, 0);
        libre.Start();
        var url = "http://localhost:" + ((IPEndPoint)libre.LocalEndpoint).Port + "/ws/index.php";
        libre.Stop();
        new global::ServicioVelneMex.Servicio(Path.Combine(AppContext.BaseDirectory, "cuentas.txt")).Iniciar(url);
        cliente = new ChannelFactory<ApplicationServicesPortType>(new BasicHttpBinding(), new EndpointAddress(url)).CreateChannel();
    }

    // new Usuario(p, u): "<Usuario>" + u + "</Usuario>" and "<Passwd>" + p + "</Passwd>"
    static string Cadena(string password, string extra = "") =>
        "<Recarga><Usuario>1234567890</Usuario><Passwd>" + password + "</Passwd>" + extra + "</Recarga>";

    // xmlToLista
    static List<string> Lista(string resultado) => XDocument.Parse(resultado).Root!.Elements().Select(e => e.Value).ToList();

    // xmlToArray
    static string[] Resultado(string resultado, string nombre) =>
        XDocument.Parse(resultado).Root!.Elements("Resultado").Elements(nombre).Select(x => (string)x).ToArray();

    /// <summary>
    /// The amount is written as a whole number, which the service parses with the invariant
    /// culture.
    /// </summary>
    string Recargar(int monto) => cliente.RecargaEWSandroid(Cadena("secreto",
        "<Telefono>5512345678</Telefono><Carrier>Telcel</Carrier><Monto>" + monto + "</Monto><Ref>1</Ref>"));

    [Fact]
    public void LoginGivesTheBalanceAndAWrongPasswordTheLoginError()
    {
        var saldo = Lista(cliente.SaldoRecargaM(Cadena("secreto")));
        Assert.DoesNotContain(ErrorLogin, saldo);
        // The account in cuentas.txt is expected to start at 1000, and the balance is formatted as
        // an invariant decimal, so "1000" has no decimals.
        Assert.Equal("1000", saldo[0]);
        Assert.Contains(ErrorLogin, Lista(cliente.SaldoRecargaM(Cadena("otra"))));
    }

    [Fact]
    public void RechargeGivesAFolioAndTakesTheAmountFromTheBalance()
    {
        var folio = Resultado(Recargar(50), "Folio");
        Assert.True(Convert.ToInt32(folio.Single()) > 0);
        // 1000 minus the 50 just recharged gives 950.
        Assert.Equal("950", Lista(cliente.SaldoRecargaM(Cadena("secreto")))[0]);
    }

    [Fact]
    public void RechargeAboveTheBalanceGivesAnError()
    {
        // 5000 exceeds the 1000 balance, so the service answers with an Error and no Folio and
        // leaves the balance unchanged.
        var resultado = Recargar(5000);
        Assert.Empty(Resultado(resultado, "Folio"));
        Assert.NotEmpty(Resultado(resultado, "Error").Single());
        Assert.Equal("1000", Lista(cliente.SaldoRecargaM(Cadena("secreto")))[0]);
    }

    [Fact]
    public void SalesOfADateListThatDaysRechargesAndTheirTotal()
    {
        Recargar(50);
        Recargar(30);
        var resultado = cliente.Ventas(Cadena("secreto", "<Fecha>" + DateTime.Now.ToString("yyyy'-'MM'-'dd") + "</Fecha>"));

        // ver_venta_individual: as many sales as "||" less one, fields split by "|", and the total shown
        // without its first six characters
        Assert.DoesNotContain("Error", resultado);
        // For the two sales the answer splits into three pieces: two sales of five fields each and
        // "Total:80", whose first six characters are "Total:".
        var piezas = resultado.Split("||", StringSplitOptions.RemoveEmptyEntries);
        var ventas = piezas.SkipLast(1).Select(p => p.Split('|')).ToList();
        Assert.Equal(2, ventas.Count);
        Assert.All(ventas, v => Assert.Equal(5, v.Length));
        Assert.Equal(new[] { "50", "30" }, ventas.Select(v => v[1]));
        Assert.Equal(new[] { "5512345678", "Telcel" }, ventas[0][2..4]);
        Assert.Equal("80", piezas.Last().Substring(6));

        // A date with no sales still ends with the total, and the sum of an empty list is 0.
        Assert.Equal("Total:0||", cliente.Ventas(Cadena("secreto", "<Fecha>2000-01-01</Fecha>")));
    }
}
