/*
 * Runs the main window of a phone top-up point of sale. It builds tag-wrapped request strings from
 * the logged-in user's credentials and sends them through the generated service client to get the
 * balance, list sales and send top-ups. The constructor fills the amount list for the first
 * carrier, shows the balance and starts a one-minute timer that refreshes it. Sales replies are
 * pipe-delimited text split by hand into fields shown in TextBlocks. A top-up reply is read as XML
 * for a Folio or Error value and, on success, can print a ticket to the default printer.
 */
using System;
using System.Windows;
using JalleTo.ServicioVelneMex;
using System.Drawing.Printing;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Input;

namespace JalleTo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Credentials whose username and pass are joined, with no separator, into the body of
        /// every service request.
        /// </summary>
        private Usuario user;
        private String recarga;
        /// <summary>
        /// Backing list for the amount combo, bound as its ItemsSource; checarCompania only appends
        /// to it, so every caller clears it first.
        /// </summary>
        private ObservableCollection<int> montos;
        /// <summary>
        /// Builds the collection before binding it to cantidad and fills it before selecting index
        /// 0, so the first amount exists when it is selected. If setting the carrier index raises
        /// compania_SelectionChanged, that handler has already filled the list; the Clear right
        /// after keeps the amounts from being added twice.
        /// </summary>
        public MainWindow(Usuario u, String r)
        {
            InitializeComponent();
            montos = new ObservableCollection<int>();
            
            this.user = u;
            this.recarga = r;
            this.cantidad.ItemsSource = montos;

            this.compania.SelectedIndex = 0;
            montos.Clear();
            checarCompania();
            this.cantidad.SelectedIndex = 0;           

            Reportar_Pago_Load();

            // Checar_Saldo returns an empty string after it reports a failure, so the label is
            // blanked rather than left stale.
            this.saldo.Text= Checar_Saldo();

            // A DispatcherTimer fires on the UI thread, so itsTime can write to saldo directly;
            // TimeSpan(0,1,0) is one minute between refreshes.
            DispatcherTimer dt = new DispatcherTimer();
            dt.Tick +=new EventHandler(itsTime);
            dt.Interval= new TimeSpan(0,1,0);     
            dt.Start();         
        }

        #region

        private void Reportar_Pago_Load()
        {
            
        }

        private void btnReportar_Pago_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Timer callback that refreshes the balance label. Checar_Saldo shows its own connection
        /// errors, so this catch only sees exceptions that escape it, and shows the full exception
        /// text.
        /// </summary>
        public void itsTime(object sender, EventArgs e)
        {
            try
            {
                this.saldo.Text = Checar_Saldo();               
            }
            catch (Exception ex)
            {
                MessageBox.Show("" + ex, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Sends the credentials to SaldoRecargaM, parses the reply as XML and returns the text of
        /// the first child of the root, prefixed with "Saldo: $". A non-XML reply, or a root with
        /// no children, throws inside the try and yields the message plus an empty result.
        /// </summary>
        private String Checar_Saldo()
        {
            String resultado = "";
            try
            {
                ApplicationServicesPortTypeClient client = new ApplicationServicesPortTypeClient();
                string cadena = "<Recarga>" + user.username + user.pass + "</Recarga>";
                string res = client.SaldoRecargaM(cadena);
                var responseToList = xmlToLista(res);

                resultado = String.Format("{0:#,###0}", responseToList[0]);
                resultado = "Saldo: $" + resultado;
            }
            catch
            {
                MessageBox.Show("Error de conexión!", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            return resultado;
        }

        /// <summary>
        /// Returns the Value of each direct child of the root, in document order, as a list; Value
        /// joins all descendant text. For example
        /// "&lt;r&gt;&lt;a&gt;5&lt;/a&gt;&lt;b&gt;x&lt;/b&gt;&lt;/r&gt;" gives ["5","x"]. Input
        /// that is not XML throws XmlException to the caller.
        /// </summary>
        public List<String> xmlToLista(string resultado)
        {
            var xDoc = XDocument.Parse(resultado);
            List<string> response = (from element in xDoc.Root.Elements()
                        select element.Value).ToList();

            return response;
        }

        /// <summary>
        /// Reads the top-up reply: it first collects every Resultado/Folio under the root. If there
        /// are none, it parses again and collects Resultado/Error instead. For example
        /// "&lt;R&gt;&lt;Resultado&gt;&lt;Error&gt;e&lt;/Error&gt;&lt;/Resultado&gt;&lt;/R&gt;"
        /// gives ["e"]. If neither element exists, the array is empty.
        /// </summary>
        public Array xmlToArray(string resultado)
        {

            Array theArray = XDocument.Parse(resultado).Root.Elements("Resultado").Elements("Folio").Select(x => (String)x).ToArray();
            if (theArray.Length == 0)
            {
                theArray = XDocument.Parse(resultado).Root.Elements("Resultado").Elements("Error").Select(x => (String)x).ToArray();
            }
            return theArray;

        }

        #endregion

        #region

        /// <summary>
        /// When the carrier changes, the list is refilled with that carrier's amounts and the first
        /// one is selected.
        /// </summary>
        private void compania_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            montos.Clear();
            checarCompania();
            this.cantidad.SelectedIndex = 0; 
        }

        /// <summary>
        /// Asks Ventas for the user's sales and expects each sale as "fecha|monto||folio||". Any
        /// reply containing "Error" or "error" is shown as is instead of being parsed.
        /// </summary>
        private void ver_ventas()
        {
            string resultado = "";

            try
            {
                ApplicationServicesPortTypeClient client = new ApplicationServicesPortTypeClient();
                string cadena = "<Recarga>" + user.username + user.pass + "</Recarga>";
                resultado = client.Ventas(cadena);

                if (resultado != null)
                {
                    if (resultado.Contains("Error") || resultado.Contains("error"))
                    {
                        MessageBox.Show("" + resultado, "Error");
                    }
                    else
                    {
                        int numVentas = 0;
                        string cadenaVentasInd = "||";

                        // Counts "||" at every position, so overlapping runs count too: "|||"
                        // counts twice. The length check stops the scan before Substring would run
                        // past the end.
                        for (int i = 0; i < resultado.Length; i++)
                        {
                            if (resultado.Length - i < cadenaVentasInd.Length)
                            {
                                break;
                            }
                            else if (resultado.Substring(i, cadenaVentasInd.Length).Equals(cadenaVentasInd))
                            {
                                numVentas++;
                            }
                        }

                        // Each sale has two "||" marks, so integer division by two gives the sale
                        // count; an odd count rounds down.
                        numVentas = numVentas / 2;

                        string[] Folios_Pago = new string[numVentas];
                        string[] fecha = new string[numVentas];
                        string[] monto = new string[numVentas];

                        String resto = null;
                        int inicioFolio = 0;
                        int finFolio = 0;
                        

                        // Trace for "A|10||F1||B|20||F2||": i=0 gives fecha "A", monto "10" (from
                        // index 2 up to the first "||" at 4), folio "F1" (6 to 8) and resto
                        // "B|20||F2||". i=1 repeats the same steps on resto and gives "B", "20",
                        // "F2".
                        for (int i = 0; i < numVentas; i++)
                        {
                            if (resultado.IndexOf("|")== -1)
                            {                                
                                break;
                            }
                            else
                            {
                                int longitud = 0;
                                if (i == 0)
                                {                                    
                                    fecha[i] = resultado.Substring(0, resultado.IndexOf("|"));
                                    longitud = resultado.IndexOf("||") - (resultado.IndexOf("|") + 1);//número de caracteres del monto
                                    monto[i] = resultado.Substring(resultado.IndexOf("|") + 1, longitud);
                                    inicioFolio = resultado.IndexOf("||") + 2;
                                    finFolio = resultado.IndexOf("||", inicioFolio);
                                    longitud = finFolio - inicioFolio;
                                    Folios_Pago[i] = resultado.Substring(inicioFolio, longitud);
                                    resto = resultado.Substring(finFolio + 2);                                    
                                }
                                else if (i > 0)
                                {                                                                      
                                    fecha[i] = resto.Substring(0, resto.IndexOf("|"));
                                    longitud = resto.IndexOf("||") - (resto.IndexOf("|") + 1);//número de caracteres del monto
                                    monto[i] = resto.Substring(resto.IndexOf("|") + 1, longitud);
                                    inicioFolio = resto.IndexOf("||") + 2;
                                    finFolio = resto.IndexOf("||", inicioFolio);
                                    longitud = finFolio - inicioFolio;
                                    Folios_Pago[i] = resto.Substring(inicioFolio, longitud);
                                    
                                    // The last sale does not advance resto, since nothing follows
                                    // it.
                                    if (i < numVentas - 1)
                                    {
                                        resto = resto.Substring(finFolio + 2);                                        
                                    }                                    
                                }
                            }
                        }

                        int contador = 0;
                        string Res = "";

                        
                        for (int i = 0; i < numVentas; i++)
                        {
                            contador = i+1;
                            String nombre = "Venta" + contador;
                            // Sale n goes to the element named Venta{n}. The lookup is cast
                            // directly, so the window needs one such TextBlock per sale, and any
                            // exception here lands in the catch below.
                            TextBlock control = (TextBlock)this.FindName(nombre);
                            Res = "\t\tVenta #" + contador + "\n\tFecha:" + fecha[i] + "\n\tFolio:" + Folios_Pago[i] + "\n\tMonto:" + monto[i];
                            control.Text = Res;
                        } 
                    }                   
                }
            }
            catch
            {
                MessageBox.Show("Error de conexión!", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }


        }

        /// <summary>
        /// Restores the print checkbox from saved settings, then appends the fixed amounts for
        /// carrier index 0 to 3. Any other index, such as -1 with nothing selected, adds nothing
        /// and leaves the list empty.
        /// </summary>
        private void checarCompania()
        {
            imprimir.IsChecked = Properties.Settings.Default.Imprimir;
            switch (compania.SelectedIndex)
            {
                case 0:
                    montos.Add(10);
                    montos.Add(20);
                    montos.Add(30);
                    montos.Add(50);
                    montos.Add(60);
                    montos.Add(100);
                    montos.Add(120);
                    montos.Add(150);
                    montos.Add(200);
                    montos.Add(300);
                    montos.Add(500);
                    break;
                case 1:
                    montos.Add(50);
                    montos.Add(100);
                    montos.Add(150);
                    montos.Add(200);
                    montos.Add(300);
                    montos.Add(500);
                    break;
                case 2:
                    montos.Add(30);
                    montos.Add(50);
                    montos.Add(100);
                    montos.Add(200);
                    montos.Add(500);
                    break;
                case 3:
                    montos.Add(50);
                    montos.Add(100);
                    montos.Add(150);
                    montos.Add(200);
                    montos.Add(300);
                    montos.Add(500);
                    montos.Add(750);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Text-input filter for the phone boxes that looks only at the last character typed. It
        /// lets through control characters, digits and '.', and marks the input handled (rejected)
        /// otherwise. A second '.' is also rejected when the box already holds one, so with "5.5"
        /// typing "." is blocked.
        /// </summary>
        private void validacionTelefono(object sender, TextCompositionEventArgs e)
        {
            if (Char.IsControl(e.Text, e.Text.Length - 1) || Char.IsDigit(e.Text, e.Text.Length - 1) || e.Text[e.Text.Length - 1]=='.')
            {
               
            }
            else
            {
                e.Handled = true;
               
            }

            if (e.Text[e.Text.Length - 1] == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }        

        private void btnVer_Venta_Click(object sender, RoutedEventArgs e)
        {
            ver_venta_individual();
        }

        /// <summary>
        /// Requests one day's sales by adding a Fecha tag to the request and writes every sale plus
        /// a closing total into Venta1.
        /// </summary>
        private void ver_venta_individual()
        {
            string Fecha = "";
            if (FechaVenta.SelectedDate == null)
            {
                MessageBox.Show("Seleccione una fecha por favor", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else
            {
                // The hyphens are quoted literals, so the date is always yyyy-MM-dd whatever the
                // culture's date separator is.
                Fecha= FechaVenta.SelectedDate.Value.ToString("yyyy'-'MM'-'dd");
                string resultado = "";

                try
                {
                    ApplicationServicesPortTypeClient client = new ApplicationServicesPortTypeClient();
                    string cadena = "<Recarga>" + user.username + user.pass + "<Fecha>"+Fecha+"</Fecha></Recarga>";
                    resultado = client.Ventas(cadena);

                    if (resultado != null)
                    {
                        if (resultado.Contains("Error") || resultado.Contains("error"))
                        {
                            MessageBox.Show("" + resultado, "Error");
                        }
                        else
                        {
                            // Each sale here is "fecha|monto|telefono|compania|folio||", and a
                            // trailing "xxxxxxTOTAL||" segment follows the last sale.
                            int numVentas = 0;
                            string cadenaVentasInd = "||";

                            for (int i = 0; i < resultado.Length; i++)
                            {
                                if (resultado.Length - i < cadenaVentasInd.Length)
                                {
                                    break;
                                }
                                else if (resultado.Substring(i, 2).Equals("||"))
                                {
                                    numVentas++;
                                }
                            }

                            // The final "||" closes the total segment and not a sale, so one is
                            // taken off the count.
                            numVentas--;

                            string[] Folios_Pago = new string[numVentas];
                            string[] companias= new string[numVentas];
                            string[] fecha = new string[numVentas];
                            string[] monto = new string[numVentas];
                            string[] telefonos = new string[numVentas];

                            String resto = null;
                            String total = null;
                            int inicioMonto = 0;
                            int inicioTelefono = 0;
                            int inicioCompania = 0;
                            int inicioFolio = 0;
                            int finFolio = 0;                            
                            int finTotal = 0;
                            

                            // Trace for "D|10|T|C|F1||E|20|U|K|F2||ABCDEF99||", which gives 3
                            // marks and so 2 sales. i=0 finds the starts 2, 5, 7 and 9 and the end
                            // 11, giving "D", "10", "T", "C", "F1", and resto starts at 13. i=1
                            // gives "E", "20", "U", "K", "F2"; then total is "ABCDEF99" with its
                            // first six characters dropped, which is "99".
                            for (int i = 0; i < numVentas; i++)
                            {

                                if (resultado.IndexOf("|") == -1)
                                {
                                    break;
                                }
                                else
                                {
                                    int longitud = 0;
                                    if (i == 0)
                                    {
                                        inicioMonto = resultado.IndexOf("|") + 1;
                                        inicioTelefono = resultado.IndexOf("|",inicioMonto) + 1;
                                        inicioCompania = resultado.IndexOf("|",inicioTelefono) + 1;
                                        inicioFolio = resultado.IndexOf("|",inicioCompania) + 1;
                                        finFolio = resultado.IndexOf("||");
                                        fecha[i] = resultado.Substring(0, resultado.IndexOf("|"));
                                        longitud = inicioTelefono - inicioMonto;
                                        monto[i] = resultado.Substring(inicioMonto, longitud-1);
                                        telefonos[i]= resultado.Substring(inicioTelefono, inicioCompania-inicioTelefono-1);
                                        companias[i]= resultado.Substring(inicioCompania, inicioFolio - inicioCompania-1);
                                        Folios_Pago[i] = resultado.Substring(inicioFolio, finFolio - inicioFolio);
                                        resto = resultado.Substring(finFolio + 2);

                                        // With a single sale, resto already begins with the total
                                        // segment, so it is cut at its "||" and the first six
                                        // characters are dropped.
                                        if (i == numVentas - 1)
                                            total = resto.Substring(0, resto.IndexOf("||")).Substring(6);
                                    }
                                    else if (i > 0)
                                    {
                                         inicioMonto = resto.IndexOf("|") + 1;
                                        inicioTelefono = resto.IndexOf("|",inicioMonto) + 1;
                                        inicioCompania = resto.IndexOf("|",inicioTelefono) + 1;
                                        inicioFolio = resto.IndexOf("|",inicioCompania) + 1;
                                        finFolio = resto.IndexOf("||");

                                        fecha[i] = resto.Substring(0, resto.IndexOf("|"));
                                        longitud = inicioTelefono - inicioMonto;
                                        monto[i] = resto.Substring(inicioMonto, longitud-1);
                                        telefonos[i]= resto.Substring(inicioTelefono, inicioCompania-inicioTelefono-1);
                                        companias[i]= resto.Substring(inicioCompania, inicioFolio - inicioCompania-1);
                                        Folios_Pago[i] = resto.Substring(inicioFolio, finFolio - inicioFolio);                                       

                                        if (i < numVentas - 1)
                                        {
                                            resto = resto.Substring(finFolio + 2);
                                            
                                        }

                                        // On the last sale resto was not advanced, so the total
                                        // segment begins two characters past this sale's final
                                        // "||".
                                        if (i==numVentas-1)
                                        {
                                            total = resto.Substring(finFolio+2);
                                            finTotal = total.IndexOf("||");
                                            total = total.Substring(0, finTotal);
                                            total = total.Substring(6);
                                        }
                                    }
                                }
                            }

                            int contador = 0;
                            string Res = "";

                            // Venta1 is cleared and every sale is appended to it, with blank lines
                            // between them. The total goes last.
                            Venta1.Text = "";

                            for (int i = 0; i < numVentas; i++)
                            {
                                contador = i + 1;
                                if (i == 0)
                                {
                                    Res = "\t\tVenta #" + contador + "\n\tFecha:" + fecha[i] + "\n\tFolio:" + Folios_Pago[i] + "\n\tMonto:" + monto[i]+"\n\tTeléfono:"+telefonos[i]+"\n\tCompañia:"+companias[i];
                                }
                                else
                                {
                                    Res = "\n\n\t\tVenta #" + contador + "\n\tFecha:" + fecha[i] + "\n\tFolio:" + Folios_Pago[i] + "\n\tMonto:" + monto[i] + "\n\tTeléfono:" + telefonos[i] + "\n\tCompañia:" + companias[i];
                                }                                
                                Venta1.Text += Res;
                            }

                            Venta1.Text += "\n\n\t" + total;
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("Error de conexión!", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }

        /// <summary>
        /// Checks in order that a phone is entered, that both phone boxes match, and that an amount
        /// and a carrier are chosen. The first check that fails shows its message and nothing is
        /// sent.
        /// </summary>
        private void btnRecargar_Click(object sender, RoutedEventArgs e)
        {
            if (telefono.ToString() == "" || telefono.Text == "")
            {
                MessageBox.Show("Verifique el numero telefonico", "Error");
            }
            else if (telefono.ToString() != telefono2.ToString())
            {
                MessageBox.Show("Verifique el numero telefonico", "Error");
            }
            else if (cantidad.ToString() == "" || cantidad.Text == "")
            {
                MessageBox.Show("Seleccione un monto de recarga", "Error");
            }
            else if (compania.ToString() == "" || compania.Text == "")
            {
                MessageBox.Show("Seleccione una Compañia", "Error");
            }
            else
            {
                // Saves the print choice before sending, so it is kept even if the request fails;
                // checarCompania reads it back.
                Properties.Settings.Default.Imprimir = imprimir.IsChecked == true;
                Properties.Settings.Default.Save();

                // The carrier and amount are sent as the combo boxes' display text; Ref is always
                // 1.
                String cadena = "<Recarga>" + user.username + user.pass + "<Telefono>" + telefono.Text + "</Telefono><Carrier>" + compania.Text + "</Carrier><Monto>" + cantidad.Text + "</Monto><Ref>1</Ref></Recarga>";

                String resultado = "";
                try
                {
                    ApplicationServicesPortTypeClient client = new ApplicationServicesPortTypeClient();
                    resultado = client.RecargaEWSandroid(cadena);
                }
                catch
                {
                    // On a connection failure it returns early, so the reply is never parsed.
                    MessageBox.Show("Error de conexión!", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // The raw reply is shown before it is parsed.
                MessageBox.Show("" + resultado, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                Array folio = null;

                try
                {
                    // Convert.ToInt32 only checks that the first value is numeric. Folio text like
                    // "123" passes, while Error text throws FormatException and is shown by the
                    // first catch. An empty array, a non-XML reply or a number that is too large
                    // goes to the general catch.
                    folio = xmlToArray(resultado);
                    String noFolio = folio.GetValue(0).ToString();
                    int number = Convert.ToInt32(noFolio);
                    MessageBox.Show(" \nRecarga realizada con exito \nFolio:" + noFolio + "\n Telefono: " + telefono.Text + "\n Monto: " + cantidad.Text, "Recarga Exitosa", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    // The ticket is printed before clear_Recarga, because PrintTicket reads
                    // telefono.Text and cantidad.Text when it builds its text.
                    if (imprimir.IsChecked == true)
                        PrintTicket(noFolio);
                    clear_Recarga();
                }

                catch (FormatException)
                {
                    MessageBox.Show("" + folio.GetValue(0).ToString(), "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                }

                catch (Exception)//respuesta que no es XML o sin Folio ni Error; ya se mostró arriba
                {
                    MessageBox.Show("No se pudo leer la respuesta de la recarga", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                }

            }
        }

        /// <summary>
        /// Resets the form after a top-up but keeps the carrier; the amount goes back to the first
        /// entry.
        /// </summary>
        private void clear_Recarga()
        {
            telefono.Text = "";
            telefono2.Text = "";
            cantidad.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets each installed printer's name in turn and returns the first one that reports
        /// IsDefaultPrinter, or an empty string when none does.
        /// </summary>
        private String GetDefaultPrinter()
        {
            PrinterSettings settings = new PrinterSettings();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                settings.PrinterName = printer;
                if (settings.IsDefaultPrinter)
                    return printer;
            }
            return string.Empty;
        }

        /// <summary>
        /// Prints one ticket with the current date and time, folio, phone, amount and a fixed
        /// customer-service note. PaperSize is in hundredths of an inch, so 100 by 200 is 1 by 2
        /// inches. Print errors are shown in a message and not rethrown.
        /// </summary>
        private void PrintTicket(string Folio)
        {
            string s = " \nFecha: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + "\nFolio: " + Folio + "\nTeléfono: " + telefono.Text + "\nMonto: " + cantidad.Text+"\n*Estimado cliente en caso de presentarse \n algun problema, favor de comunicarse \n al *264 desde su Telcel o al 01800-555-0100";
            PrintDocument p = new PrintDocument();
            var format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            var paperSize = new PaperSize("Custom", 100, 200);
            p.DefaultPageSettings.PaperSize = paperSize;

            // The handler captures s and p and draws the text centered both ways in the printable
            // area. HasMorePages is never set, so one page is printed.
            p.PrintPage += delegate(object sender1, PrintPageEventArgs e1) { e1.Graphics.DrawString(s, new Font("Segoe UI", 12), new SolidBrush(Color.Black), new RectangleF(0, 0, p.DefaultPageSettings.PrintableArea.Width, p.DefaultPageSettings.PrintableArea.Height), format); };
            try
            {
                p.PrinterSettings.PrinterName = GetDefaultPrinter();
                p.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrio un error al imprimir\n" + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

        }
        #endregion

        /// <summary>
        /// Shows a new login window before closing this one, so a window stays open; this matters
        /// under WPF's default shutdown mode, which ends the app when the last window closes.
        /// </summary>
        private void btnCerrar_Click(object sender, RoutedEventArgs e)
        {
            login log = new login();
            log.Show();
            Close();          
            
        }

        private void btnMinimizar_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// DragMove works only while the left mouse button is down, so this handler belongs on a
        /// left-button-down event.
        /// </summary>
        private void Drag(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void Grid_GotMouseCapture(object sender, MouseEventArgs e)
        {
            MessageBox.Show("Verifique el numero telefonico", "Error");
        }

        private void cantidad_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        


    }

    /// <summary>
    /// Pairs display text with a value of any type. ToString returns DisplayMember, so a combo box
    /// without a display path shows the text.
    /// </summary>
    public class Combobox<T>
    {
        public string DisplayMember = "";
        public T ValueMember = default(T);

        public override string ToString()
        {
            return this.DisplayMember;
        }
    }

    /// <summary>
    /// Same shape and behavior as Combobox&lt;T&gt;: ToString returns DisplayMember.
    /// </summary>
    public class ComboboxItem<T>
    {
        public string DisplayMember = string.Empty;
        public T ValueMember = default(T);
        public override string ToString()
        {
            return this.DisplayMember;
        }
    }
}
