// Stand-in for the top-up SOAP web service (nusoap, SOAP 1.1, RPC/encoded) that JalleTo calls through
// src/JalleTo/ServicioVelneMex/Reference.cs: SaldoRecargaM, RecargaEWSandroid and Ventas, for
// the accounts of cuentas.txt (user, password and starting balance, one a line). Balances and sales live
// in memory while it runs. Start: dotnet run --project stubs/ServicioVelneMex [http://host:port/ws/index.php]
using System.Globalization;
using System.Net;
using System.Xml.Linq;

namespace ServicioVelneMex;

public class Servicio
{
    public const string ErrorLogin = "Error en Login: Verifique usuario y contrasena";
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly XNamespace Nusoap = "http://www.topup-service.example/ws/nusoap";

    class Cuenta
    {
        public string Password = "";
        public decimal Saldo;
    }

    record Venta(string Usuario, DateTime Fecha, decimal Monto, string Telefono, string Compania, int Folio);

    readonly Dictionary<string, Cuenta> cuentas = new();
    readonly List<Venta> ventas = new();
    int ultimoFolio;

    public Servicio(string archivoCuentas)
    {
        foreach (var linea in File.ReadAllLines(archivoCuentas))
        {
            var campos = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (campos.Length == 3)
                cuentas[campos[0]] = new Cuenta { Password = campos[1], Saldo = decimal.Parse(campos[2], CultureInfo.InvariantCulture) };
        }
    }

    public static void Main(string[] args)
    {
        var url = args.Length > 0 ? args[0] : "http://localhost:8080/ws/index.php";
        new Servicio(Path.Combine(AppContext.BaseDirectory, "cuentas.txt")).Iniciar(url);
        Console.WriteLine("Servicio de recargas en " + url);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>
    /// Listens at the url's host and port, answering one request after another on a thread of its own
    /// </summary>
    public void Iniciar(string url)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add(new Uri(url).GetLeftPart(UriPartial.Authority) + "/");
        listener.Start();
        new Thread(() => { while (true) Contestar(listener.GetContext()); }) { IsBackground = true }.Start();
    }

    /// <summary>
    /// Reads the operation and its part cadena from the SOAP body and sends back <Operation>Response
    /// </summary>
    void Contestar(HttpListenerContext contexto)
    {
        try
        {
            var operacion = XDocument.Load(contexto.Request.InputStream).Root!.Element(Soap + "Body")!.Elements().First();
            var nombre = operacion.Name.LocalName;
            var parte = nombre == "RecargaEWSandroid" ? "resultado" : "return1";
            var respuesta = new XDocument(new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                new XElement(Nusoap + (nombre + "Response"), new XElement(parte, Atender(nombre, operacion.Elements().First().Value))))));
            contexto.Response.ContentType = "text/xml; charset=utf-8";
            respuesta.Save(contexto.Response.OutputStream);
        }
        catch (Exception)
        {
            contexto.Response.StatusCode = 500;
        }
        contexto.Response.Close();
    }

    string Atender(string operacion, string cadena)
    {
        var recarga = XElement.Parse(cadena);
        var usuario = (string?)recarga.Element("Usuario") ?? "";
        var cuenta = cuentas.GetValueOrDefault(usuario);
        if (cuenta != null && cuenta.Password != (string?)recarga.Element("Passwd"))
            cuenta = null;
        switch (operacion)
        {
            case "SaldoRecargaM":
                return new XElement("Respuesta", cuenta == null ? new XElement("Error", ErrorLogin) : new XElement("Saldo", Texto(cuenta.Saldo))).ToString();
            case "RecargaEWSandroid":
                return new XElement("Respuesta", new XElement("Resultado", Recargar(cuenta, usuario, recarga))).ToString();
            case "Ventas":
                if (cuenta == null)
                    return ErrorLogin;
                var delDia = ventas.Where(v => v.Usuario == usuario && Texto(v.Fecha, "yyyy-MM-dd") == (string?)recarga.Element("Fecha")).ToList();
                return string.Concat(delDia.Select(v => Texto(v.Fecha, "yyyy-MM-dd HH:mm:ss") + "|" + Texto(v.Monto) + "|" + v.Telefono + "|" + v.Compania + "|" + v.Folio + "||"))
                    + "Total:" + Texto(delDia.Sum(v => v.Monto)) + "||";
            default:
                throw new ArgumentException("Operacion desconocida: " + operacion);
        }
    }

    /// <summary>
    /// Takes the amount from the balance and records the sale: a Folio, or an Error with the reason
    /// </summary>
    XElement Recargar(Cuenta? cuenta, string usuario, XElement recarga)
    {
        if (cuenta == null)
            return new XElement("Error", ErrorLogin);
        if (!decimal.TryParse((string?)recarga.Element("Monto"), NumberStyles.Number, CultureInfo.InvariantCulture, out var monto) || monto <= 0)
            return new XElement("Error", "Monto no valido");
        if (monto > cuenta.Saldo)
            return new XElement("Error", "Saldo insuficiente");
        cuenta.Saldo -= monto;
        ventas.Add(new Venta(usuario, DateTime.Now, monto, (string?)recarga.Element("Telefono") ?? "", (string?)recarga.Element("Carrier") ?? "", ++ultimoFolio));
        return new XElement("Folio", ultimoFolio);
    }

    static string Texto(decimal valor) => valor.ToString(CultureInfo.InvariantCulture);

    static string Texto(DateTime fecha, string formato) => fecha.ToString(formato, CultureInfo.InvariantCulture);
}
