/*
 * Restores a saved username and, if chosen, a password encrypted for the current Windows user. It
 * checks the input, wraps the credentials in XML, and sends them to the service client's
 * SaldoRecargaM call. It reads the values of the reply's top-level elements, and when the login
 * error text is not among them it saves settings and opens MainWindow with the user and the raw
 * reply. Usuario holds credentials already wrapped as XML fragments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Xml.Linq;
using JalleTo.ServicioVelneMex;

namespace JalleTo
{
    public class Usuario
    {
        public string username
        {
            get;
            set;
        }
        public string pass
        {
            get;
            set;
        }

        /// <summary>
        /// The password comes first and the username second; both properties keep the wrapped text,
        /// so u = "ABC" gives username "&lt;Usuario&gt;ABC&lt;/Usuario&gt;".
        /// </summary>
        public Usuario(string p, string u)
        {
            this.username = "<Usuario>" + u + "</Usuario>";
            this.pass = "<Passwd>" + p + "</Passwd>";
        }
    }

    /// <summary>
    /// Interaction logic for login.xaml
    /// </summary>
    public partial class login : Window
    {
        /// <summary>
        /// Kick-start the Login Window
        /// </summary>
        public login()
        {
            InitializeComponent();

            //Restores saved data
            Usuario.Text = JalleTo.Properties.Settings.Default.Usuario_MST;
            Save_Password.IsChecked = JalleTo.Properties.Settings.Default.Save_Password;

            // IsChecked is a nullable bool, so only an explicit true restores the password.
            if (Save_Password.IsChecked == true)
            {
                //The password is kept encrypted for this Windows user (DPAPI); one kept in plain text is typed again
                try { password.Password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(JalleTo.Properties.Settings.Default.Password_MST), null, DataProtectionScope.CurrentUser)); }
                catch (Exception) { password.Password = ""; }
            }
            else
                password.Password = "";
        }
        /// <summary>
        /// Closes the Window
        /// </summary>
        private void btnCerrar_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Minimizes the Window
        /// </summary>
        private void btnMinimizar_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }
        /// <summary>
        /// Allows you to drag the window around
        /// </summary>
        private void Drag(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        /// <summary>
        /// Kickstarts the process for logging in
        /// </summary>
        private void Ingresar(object sender, RoutedEventArgs e)
        {
            // Built before validation, so it wraps whatever was typed.
            Usuario user = new Usuario(password.Password,Usuario.Text);

            if (Save_Password.IsChecked==true)
            {
                // These settings change only in memory here; they are written to disk only by the
                // Save call after a login that the reply accepts.
                JalleTo.Properties.Settings.Default.Password_MST = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password.Password), null, DataProtectionScope.CurrentUser));
                JalleTo.Properties.Settings.Default.Save_Password = true;
            }

            else
            {
                JalleTo.Properties.Settings.Default.Password_MST = "";
                JalleTo.Properties.Settings.Default.Save_Password = false;
            }

            // Emptiness is checked first, so the length rule only sees non-empty names.
            if (Usuario.Text == "" || password.Password == "")
            {
                System.Windows.MessageBox.Show("Por favor llene todos los campos", "Error");
            }

            //Make sure the username is exactly 10 characters long
            else if (Usuario.Text.Length != 10)
            {
                System.Windows.MessageBox.Show("La longitud de usuario debe ser de 10 caracteres" + Usuario.SelectionLength, "Error");
            }

            //Actually send the login
            else
            {
                string res = "";
                try
                {
                    ApplicationServicesPortTypeClient cliente = new ApplicationServicesPortTypeClient();
                    // The request nests both fragments:
                    // "<Recarga><Usuario>u</Usuario><Passwd>p</Passwd></Recarga>".
                    res = cliente.SaldoRecargaM("<Recarga>" + user.username + user.pass + "</Recarga>");

                    List<string> consulta = xmlToLista(res);

                    // A failed login is detected only by this exact text among the values; any
                    // other reply counts as success.
                    bool error = consulta.Contains("Error en Login: Verifique usuario y contrasena");
                    if (error == false)
                    {
                        JalleTo.Properties.Settings.Default.Usuario_MST = Usuario.Text;
                        JalleTo.Properties.Settings.Default.Save();

                        // MainWindow receives the wrapped credentials and the unparsed reply.
                        MainWindow mw = new MainWindow(user,res);
                        mw.Show();
                        this.Close();
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("Error en el login. Verifique sus datos");
                    }
                }
                catch (Exception)
                {
                    // This also catches parse errors from xmlToLista, so a reply that is not XML
                    // shows the connection message.
                    System.Windows.MessageBox.Show("Error de conexión!", "Error", MessageBoxButton.OK, MessageBoxImage.Error);

                }
               
            }
        }

        /// <summary>
        /// Parses the XML document to a List<string>
        /// </summary>
        public List<string> xmlToLista(string resultado)
        {
            // Throws on text that is not well-formed XML, which the caller's catch handles.
            XDocument doc = XDocument.Parse(resultado);

            // Only direct children of the root are taken, and Value joins all their nested text:
            // "<R><a>1</a><b><c>x</c></b></R>" gives ["1", "x"].
            List<string> saldos = doc.Root.Elements().Select(element => element.Value).ToList();

            return saldos;
        }

        private void Save_Password_Checked(object sender, RoutedEventArgs e)
        {

        }
    }
}
