/*
 * Runs a serial-port configurator for a GPS tracker: form values become AT command strings, which
 * are queued and sent one at a time, and reply lines are parsed back into form fields and debug
 * labels. DisparaComando appends to comandosPendentes, EnviaComando sends only the head, and
 * si_DataReceived sends the next one when a reply line contains OK or ready. A background loop
 * polls network and position status every five seconds while the port is open and no write or read
 * is running. Writes and reads both end with AT$MDMID?, whose reply clears configurando or
 * lendoConf.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Evletec.Configuradores.TT8750.Telas
{
    public partial class Inicial : Form
    {
        /// <summary>
        /// Port names found by LendoPortas; refilled from SerialPort.GetPortNames each time it runs
        /// with no port open.
        /// </summary>
        List<string> listaPortasCOM;
        /// <summary>
        /// FIFO of commands waiting to be written, each already ending in \r\n. DisparaComando adds
        /// at the tail and the send task in EnviaComando removes the head after writing it; both
        /// lock the list itself because the polling task adds from another thread.
        /// </summary>
        List<string> comandosPendentes;
        /// <summary>
        /// Copy of the whole queue taken at the end of EnviaConfiguracoes. It is written to a log
        /// only when the final AT$MDMID? reply carries an empty serial, and it is emptied on every
        /// serial reply.
        /// </summary>
        List<string> comandosErro;
        /// <summary>
        /// Lock object held for a whole send, so only one head command is taken and written at a
        /// time.
        /// </summary>
        object enviandoComando = new object();

        /// <summary>
        /// Created on the first open in btnFechaPorta_Click and reused by later opens. It is null
        /// until then; EnviaComando reads porta.IsOpen inside its try, so a call before the first
        /// open ends in its catch.
        /// </summary>
        SerialPort porta;

        /// <summary>
        /// Mirror of porta.IsOpen, refreshed at the end of btnFechaPorta_Click. It gates the
        /// polling loop and the Enabled state of most controls.
        /// </summary>
        bool portasAbertas;
        /// <summary>
        /// True between a $EVENT: header line and the next line containing OK or ready. While it is
        /// set, each reply line is parsed as a row of the event table.
        /// </summary>
        bool lendoEventos;
        /// <summary>
        /// Set for a whole configuration write and cleared when the serial reply arrives. While it
        /// is set the polling loop queues nothing, so status queries do not interleave with
        /// configuration commands.
        /// </summary>
        bool configurando;
        /// <summary>
        /// Set by SolicitaConfig and cleared by the serial reply. While it is set, replies are
        /// copied into the editable fields and polling is paused.
        /// </summary>
        bool lendoConf;

        /// <summary>
        /// Options for _tempoCom, display text mapped to seconds. The -1 entry is the placeholder
        /// for an unset value, and it is sent as is if it is selected.
        /// </summary>
        Dictionary<string, int> tempos;
        /// <summary>
        /// Options for _tempoAteSleep, in seconds, from one minute (60) to twelve hours (43200).
        /// The chosen value goes into the middle field of AT$PWRSAV.
        /// </summary>
        Dictionary<string, int> tempos2;
        /// <summary>
        /// Options for _tempoExcessoVelocidade, in seconds. Unlike the other tables, its
        /// placeholder maps to 1 rather than -1. The value becomes the second field of AT$GPSOSI.
        /// </summary>
        Dictionary<string, int> tempos3;
        /// <summary>
        /// Options for _tempoEmSleep, in seconds, from five minutes (300) to twelve hours (43200);
        /// the value is sent as AT$EVTIM5.
        /// </summary>
        Dictionary<string, int> tempo4;
        /// <summary>
        /// Input event options, display text mapped to the event code written in the AT$EVENT=72
        /// and 73 rows. IdentificaEventoDebug knows the same codes, so a debug line that reports
        /// one of them gets the matching name.
        /// </summary>
        Dictionary<string, int> sensores;
        /// <summary>
        /// Server choices, display text mapped to one address or to several separated by '/'.
        /// EnviaConfiguracoes splits the chosen value and spreads it over the four server slots.
        /// </summary>
        Dictionary<string, string> servidoresCombo = new Dictionary<string, string>
        {
            { "Comunitario", "203.0.113.10/203.0.113.11/203.0.113.12" },
            { "Cliente Alfa / Cliente Beta", "203.0.113.13/203.0.113.14" },
            { "Nacional", "203.0.113.15" },
            { "Cliente Gama / Cliente Delta", "203.0.113.16" },
            { "Cliente Epsilon / Cliente Zeta", "203.0.113.17" },
            { "Cliente Eta", "203.0.113.18" },
            { "Cliente Teta", "203.0.113.19" },
            { "Cliente Iota", "203.0.113.20" },
            { "Cliente Kapa", "203.0.113.21" }
        };
        /// <summary>
        /// Last known state of output 3. It is set from $IOGP3 replies in si_DataReceived and
        /// flipped by _btnAtuador1_Click to choose the next command.
        /// </summary>
        bool atuador1 = false;
        /// <summary>
        /// Counts event-table rows that match the antenna patterns in
        /// TrataRetornoLerConfiguracaoEquipamento; it is reset to 0 on each OK or ready line.
        /// </summary>
        int antenaGPS = 0;

        /// <summary>
        /// Builds the form in a closed-port state. Every configuration control starts disabled
        /// because portasAbertas is false, the combo boxes are bound to their option tables, and
        /// the polling task is started last.
        /// </summary>
        public Inicial()
        {
            InitializeComponent();

            listaPortasCOM = new List<string>();
            comandosPendentes = new List<string>();
            comandosErro = new List<string>();

            // Must be false before LendoPortas runs, because that method only lists ports while
            // none is open.
            portasAbertas = false;
            
            LendoPortas();

            lendoEventos = false;
            configurando = false;
            atuador1 = false;
            lendoConf = false;

            // Clears the status text; EscreveLabelMensagem and the reply handler fill it later.
            _lblMensagemConfigurando.Text = String.Empty;

            // Each Enabled below copies portasAbertas. HabilitaCamposConfigurador switches the
            // same controls later, once the port opens.
            btnLer.Enabled = portasAbertas;
            btnConfigurar.Enabled = portasAbertas;
            btnPadraoMPortal.Enabled = portasAbertas;
            _apn.Enabled = portasAbertas;
            _usuario.Enabled = portasAbertas;
            _senha.Enabled = portasAbertas;

            msgFormat_ValidGPS.Enabled = portasAbertas;
            msgFormat_Binary.Enabled = portasAbertas;
            msgFormat_Odometer.Enabled = portasAbertas;

            // Servers are chosen only through _ServidorIpCombo. The manual IP and port boxes and
            // their labels are hidden and locked.
            _ServidorIpCombo.Visible = true;
            _ServidorIpCombo.Enabled = portasAbertas;
            label1.Visible = false;
            label2.Visible = false;
            label3.Visible = false;
            label4.Visible = false;
            _ip1.Enabled = false;
            _porta1.Enabled = false;
            _ip2.Enabled = false;
            _porta2.Enabled = false;
            _ip1.Visible = false;
            _porta1.Visible = false;
            _ip2.Visible = false;
            _porta2.Visible = false;
            // These are fixed defaults, and HabilitaCamposConfigurador rewrites the same values on
            // every call. EnviaConfiguracoes takes the server addresses from the combo and only
            // the port from _porta1.
            _ip1.Text = "203.0.113.10";
            _ip2.Text = _ip1.Text;
            _porta1.Text = "6502";
            _porta2.Text = "6502";

            // The output toggle stays hidden, although its Click is still wired to
            // _btnAtuador1_Click.
            _btnAtuador1.Visible = false;

            _tempoCom.Enabled = portasAbertas;
            _tempoAteSleep.Enabled = portasAbertas;
            _velocidade.Enabled = portasAbertas;
            _tempoExcessoVelocidade.Enabled = portasAbertas;
            _excesso_velocidade_ativar.Enabled = portasAbertas;
            _jammer.Enabled = portasAbertas;
            _nivelBloqueio.Enabled = portasAbertas;
            _sensor1.Enabled = portasAbertas;
            _sensor2.Enabled = portasAbertas;
            _isDebug.Enabled = portasAbertas;
            _tempoEmSleep.Enabled = portasAbertas;

            // Keys are the text shown to the user and values are what the configuration commands
            // send. The read-back handlers match device values against these values and add a
            // Manual entry when none matches.
            tempos = new Dictionary<string, int>()
                {
                    { "Valor nao atribuido", -1 },
                    { "10 segundos", 10 },
                    { "20 segundos", 20 },
                    { "30 segundos", 30 },
                    { "45 segundos", 45 },
                    { "1 minuto", 60 },
                    { "2 minutos", 120 },
                    { "3 minutos", 180 },
                    { "4 minutos", 240 },
                    { "5 minutos", 300 },
                    { "10 minutos", 600 },
                };

            tempos2 = new Dictionary<string, int>()
                {
                    { "Valor nao atribuido", -1 },
                    { "1 minuto", 60 },
                    { "2 minutos", 120 },
                    { "3 minutos", 180 },
                    { "4 minutos", 240 },
                    { "5 minutos", 300 },
                    { "10 minutos", 600 },
                    { "20 minutos", 1200 },
                    { "30 minutos", 1800},
                    { "1 hora", 3600 },
                    { "2 horas", 7200 },
                    { "3 horas", 10800 },
                    { "4 horas", 14400 },
                    { "5 horas", 18000 },
                    { "10 horas", 36000 },
                    { "12 horas", 43200 }
                };

            // Intervals of 5 to 60 seconds for the speed-limit check, sent unchanged as the second
            // AT$GPSOSI field.
            tempos3 = new Dictionary<string, int>()
            {
                { "Valor nao atribuido", 1 },
                { "5  Segundos", 5 },
                { "10 Segundos", 10 },
                { "20 Segundos", 20 },
                { "30 Segundos", 30 },
                { "40 Segundos", 40 },
                { "50 Segundos", 50 },
                { "60 Segundos", 60 }
            };

            tempo4 = new Dictionary<string, int>()
            {
                { "Valor nao atribuido", -1 },
                { "5 minutos", 300 },
                { "10 minutos", 600 },
                { "15 minutos", 900 },
                { "30 minutos", 1800},
                { "1 hora", 3600 },
                { "2 horas", 7200 },
                { "3 horas", 10800 },
                { "4 horas", 14400 },
                { "5 horas", 18000 },
                { "6 horas", 21600 },
                { "12 horas", 43200 }

            };

            // Values are event codes, not input numbers. The chosen code is written as the fourth
            // field of the AT$EVENT=72 or 73 row.
            sensores = new Dictionary<string, int>()
            {
                { "Botão Panico", 6 },
                { "Painel", 5055 },
                { "Sensor Configuravel 1", 862 },
                { "Sensor Configuravel 2", 864 },
                { "Sensor Configuravel 3", 866 },
                { "Sensor Configuravel 4", 868 },
                { "Sensor Configuravel 5", 870 },
                { "Sensor Configuravel 6", 872 },
                { "Sensor Configuravel 7", 874 },
                { "Sensor Configuravel 8", 876 }
            };

            // Binding through a BindingSource lets the read-back code append entries at run time.
            // DisplayMember and ValueMember pick the Key and Value of each KeyValuePair, so
            // SelectedValue returns the int, or the address string for this combo.
            _ServidorIpCombo.DataSource = new BindingSource(servidoresCombo, null);
            _ServidorIpCombo.DisplayMember = "Key";
            _ServidorIpCombo.ValueMember = "Value";

            _tempoCom.DataSource = new BindingSource(tempos, null);
            _tempoCom.DisplayMember = "Key";
            _tempoCom.ValueMember = "Value";

            _tempoAteSleep.DataSource = new BindingSource(tempos2, null);
            _tempoAteSleep.DisplayMember = "Key";
            _tempoAteSleep.ValueMember = "Value";

            _tempoExcessoVelocidade.DataSource = new BindingSource(tempos3, null);
            _tempoExcessoVelocidade.DisplayMember = "Key";
            _tempoExcessoVelocidade.ValueMember = "Value";

            // _sensor1 and _sensor2 each get their own BindingSource over the same dictionary, so
            // their selections move independently.
            _sensor1.DataSource = new BindingSource(sensores, null);
            _sensor1.DisplayMember = "Key";
            _sensor1.ValueMember = "Value";
            // SelectedValue selects by value: 6 picks the panic button entry, and 864 below picks
            // Sensor Configuravel 2.
            _sensor1.SelectedValue = 6;//Botão Panico

            _sensor2.DataSource = new BindingSource(sensores, null);
            _sensor2.DisplayMember = "Key";
            _sensor2.ValueMember = "Value";
            _sensor2.SelectedValue = 864;//Sensor Configuravel 2

            _tempoEmSleep.DataSource = new BindingSource(tempo4, null);
            _tempoEmSleep.DisplayMember = "Key";
            _tempoEmSleep.ValueMember = "Value";

            Version v = Assembly.GetEntryAssembly().GetName().Version;
            string versionStr = String.Format("{0}.{1}.{2}.{3}", v.Major, v.Minor, v.Build, v.Revision);
            Text += String.Format(" Ver. {0}", versionStr);

            // Writes the same locked defaults again, after the bindings.
            _ip1.Enabled = false;
            _porta1.Enabled = false;
            _ip2.Enabled = false;
            _porta2.Enabled = false;
            _ip1.Text = "203.0.113.10";
            _ip2.Text = _ip1.Text;
            _porta1.Text = "6502";
            _porta2.Text = "6502";

            // Hides the command log list and removes its tab, the first page of _abasDebug, which
            // leaves only the tracker debug page. listadebug still receives items.
            listadebug.Visible = false;
            _debugComandos.Text = "MultiPortal";
            _abasDebug.TabPages.RemoveAt(0);

            // Polling loop that runs for the life of the form; the async lambda lets Task.Delay
            // pause without blocking a thread. It runs on a pool thread, so it only queues
            // commands and starts sends and never touches controls directly.
            Task.Factory.StartNew(async () =>
            {
                while (true)
                {
                    // Pauses while a write or read is under way, so those command sequences and
                    // their final serial reply are not mixed with status queries.
                    if (portasAbertas && !configurando && !lendoConf)
                    {
                        // Seven status queries per round. Their replies land in
                        // TrataNetworkRegistration, TrataNetworkRegistration2, TrataNetIp,
                        // TrataRetornoCGEER, TrataRetornoCEER and the $FRIEND branch of
                        // TrataRetornoLerConfiguracaoEquipamento.
                        DisparaComando("AT+CREG?");
                        DisparaComando("AT+CGREG?");
                        DisparaComando("AT$NETIP?");
                        DisparaComando("AT$CGEER");
                        DisparaComando("AT+CEER");
                        DisparaComando(SolicitaIPs());
                        DisparaComando("AT$GPSRD=10");
                        // Sends only the first queued command; the rest follow one by one as the
                        // device answers OK.
                        EnviaComando();
                    }
                    // Five seconds between rounds, counted from the queueing step rather than from
                    // the last reply.
                    await Task.Delay(5000);
                }
            });
        }

        /// <summary>
        /// Rebuilds the port list from the system. With a port open it only clears listaPortasCOM
        /// and leaves the combo untouched.
        /// </summary>
        private void LendoPortas()
        {
            listaPortasCOM.Clear();
            if (!portasAbertas)
            {
                comboPortas.Items.Clear();
                listaPortasCOM.AddRange(SerialPort.GetPortNames().ToList());
                foreach (var item in listaPortasCOM)
                {
                    comboPortas.Items.Add(item);
                }
                // Selects the first port so btnFechaPorta_Click has a name to open. With no ports
                // the combo stays empty, and opening shows a warning.
                if (comboPortas.Items.Count > 0)
                {
                    comboPortas.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Runs on the thread SerialPort uses for DataReceived, not on the UI thread.
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Waits 350 ms so more of a multi-line reply reaches the buffer before it is read.
                // A line still cut between two reads reaches the parser as two fragments.
                Task.Delay(350).Wait();
                // Takes everything buffered as text and trims the outer whitespace.
                string data = porta.ReadExisting().Trim();
                // BeginInvoke queues the parsing on the UI thread without waiting, which leaves
                // the serial thread free for the next event. Any exception here, including a read
                // on a closed port, is dropped.
                this.BeginInvoke(new SetTextDeleg(si_DataReceived), new object[] { data });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Parses one chunk of device output on the UI thread. Each non-blank line is offered to
        /// every handler whose marker it contains, so one line can update several fields. A handler
        /// that throws ends the whole chunk through the outer catch.
        /// </summary>
        private void si_DataReceived(string data)
        {
            try
            {
                // Lines end in \r\n; turning \r into a space and splitting on \n yields one item
                // per line.
                data = data.Replace('\r', ' ');

                foreach (var item in data.Split('\n'))
                {
                    if (!String.IsNullOrWhiteSpace(item))
                    {
                        // Tests the whole chunk, not the line: if the chunk holds a position
                        // sentence, none of its lines are added to the list.
                        if (!data.Contains("GPRMC"))
                        {
                            listadebug.Items.Add(item);
                        }

                        // Any line containing OK or ready, such as the interpreter's start banner,
                        // counts as the end of the last command. It also ends event-table parsing
                        // and advances the queue by one.
                        if (item.Equals("OK") || item.Equals("AT-Command Interpreter ready") ||
                            item.Contains("OK") || item.Contains("ready"))
                        {
                            antenaGPS = 0;
                            lendoEventos = false;
                            // This paces the queue: EnviaComando sends one command, and the next
                            // goes out only after this reply.
                            if (comandosPendentes.Count > 0)
                            {
                                EnviaComando();
                            }
                        }
                        if (item.Contains("+CREG:"))
                        {
                            TrataNetworkRegistration(item);
                        }

                        if (item.Contains("+CGREG:"))
                        {
                            TrataNetworkRegistration2(item);
                        }

                        if (item.Contains("$NETIP:"))
                        {
                            TrataNetIp(item);
                        }

                        if (item.Contains("$CGEER:"))
                        {
                            TrataRetornoCGEER(item);
                        }

                        if (item.Contains("+CEER:"))
                        {
                            TrataRetornoCEER(item);
                        }

                        // During configuration the serial reply closes the write, because
                        // EnviaConfiguracoes queues AT$MDMID? last. Controls are then re-enabled
                        // according to portasAbertas.
                        if (item.Contains("$MDMID: ") && configurando)
                        {
                            //Habilita a porta e o botao de apagar
                            btnFechaPorta.Enabled = portasAbertas;
                            btnLer.Enabled = portasAbertas;
                            btnConfigurar.Enabled = portasAbertas;
                            btnPadraoMPortal.Enabled = portasAbertas;
                            HabilitaCamposConfigurador(portasAbertas);
                            configurando = false;
                            MessageBox.Show("Configuração Gravada com Sucesso", "SKyPatroll TT8750", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            _lblMensagemConfigurando.Text = "Configuração Gravada com Sucesso";
                        }

                        // Same for a read, because SolicitaConfig also queues AT$MDMID? last.
                        if (item.Contains("$MDMID: ") && lendoConf)
                        {
                            lendoConf = false;
                        }

                        // Output 3 state is read from the whole chunk. If both forms appear, the
                        // later test wins and atuador1 ends true.
                        if (data.Contains("$IOGP3: 0,0"))
                        {
                            atuador1 = false;
                        }

                        if (data.Contains("$IOGP3: 1,1"))
                        {
                            atuador1 = true;
                        }

                        // Every line goes through the configuration parser, which matches on its
                        // own prefixes and ignores everything else.
                        TrataRetornoLerConfiguracaoEquipamento(item);

                        // Again a test on the whole chunk; the debug parser then checks the line
                        // itself for $GPRMC and '*'.
                        if (data.Contains("GPRMC"))
                        {
                            TrataRetornoLerDebugEquipamento(item);
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Single-string delegate used to marshal text handlers to the UI thread through Invoke and
        /// BeginInvoke.
        /// </summary>
        public delegate void SetTextDeleg(string text);

        /// <summary>
        /// Expects a line made of an event code, a space, status fields, and then an NMEA RMC
        /// sentence after a '$'. Any split that finds too few parts throws, and the exception is
        /// swallowed here.
        /// </summary>
        private void TrataRetornoLerDebugEquipamento(string item)
        {
            try
            {
                if (item.Contains("$GPRMC") && item.Contains("*"))
                {
                    // The text before the first space is the event code.
                    _debug_evento.Text = IdentificaEventoDebug(item.Split(' ')[0]);
                    // Everything after the first '$', i.e. the RMC sentence starting with
                    // "GPRMC,"; TrataEventoDebug reads its comma fields.
                    string valor = item.Split('$')[1];
                    // Stats and voltage both come from the second comma field of the whole line:
                    // Stats is its first space-separated token, and voltage is everything before
                    // the '$'.
                    string Stats = item.Split(',')[1].Split(' ')[0];
                    string voltage = item.Split(',')[1].Split('$')[0];
                    TrataEventoDebug(valor, Stats, voltage);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills the position labels from the RMC fields: 1 time, 2 status, 3 and 4 latitude and
        /// hemisphere, 5 and 6 longitude and hemisphere, 7 speed in knots, 8 course, 9 date.
        /// </summary>
        private void TrataEventoDebug(string valor, string Stats, string voltage)
        {
            DateTime gpsdt;
            // Joins the time without its fraction to the ddmmyy date; for example, "123519.00" and
            // "230394" give "123519230394".
            string data = valor.Split(',')[1].Split('.')[0];
            data += valor.Split(',')[9];
            // AssumeUniversal treats the fix as UTC and returns it converted to local time. An
            // empty or malformed value leaves the previous text in place.
            if ((!String.IsNullOrWhiteSpace(data)) && DateTime.TryParseExact(data, "HHmmssddMMyy", null, System.Globalization.DateTimeStyles.AssumeUniversal, out gpsdt))
            {
                _debug_dtgps.Text = gpsdt.ToString("dd/MM/yyyy HH:mm:ss");
            }

            // Status A means a valid fix; anything else, including V, is shown as invalid.
            _debug_validade_gps.Text = (valor.Split(',')[2].Equals("A")) ? "Valido" : "Inválido";
            _debug_latitude.Text = GenerateGPSCordinate(valor.Split(',')[3], valor.Split(',')[4]);
            _debug_longitude.Text = GenerateGPSCordinate(valor.Split(',')[5], valor.Split(',')[6]);
            // Converts knots to km/h with the factor 1.852 and rounds: 22.4 knots gives 41.48,
            // shown as "41 km/h". An empty field shows 0.
            _debug_velocidade.Text = (!String.IsNullOrWhiteSpace(valor.Split(',')[7])) ? (float.Parse(valor.Split(',')[7], CultureInfo.InvariantCulture) * 1.852).ToString("0") + " km/h" : "0 km/h";
            // Course in degrees, rounded to whole numbers; for example, "084.4" shows "84°".
            _debug_proa.Text = (!String.IsNullOrWhiteSpace(valor.Split(',')[8])) ? float.Parse(valor.Split(',')[8], CultureInfo.InvariantCulture).ToString("0") + "°" : "0°";

            // Reads the status token as hexadecimal, so "21" gives 0x21. A value above FF throws,
            // and the caller's catch drops the rest of this update.
            byte entrada = Convert.ToByte(Stats, 16);

            // Bit 0x01 is shown as ignition and bit 0x20 as the block output; with 0x21 both boxes
            // are checked.
            _debug_ignicao.Checked = ((entrada & 0x01) == 0x01) ? true : false;
            _debug_bloqueio.Checked = ((entrada & 0x20) == 0x20) ? true : false;

            // Takes eight characters from offset 2 of the voltage text, parses them with the
            // current culture and divides by ten: "00000084" gives 8.4.
            float voltagem = float.Parse(voltage.Substring(2, 8));
            voltagem /= 10.0f;
            //Quando a bateria do equipamento está desconectada, o valor de voltagem
            //fica negativado (o que extrapola o limite de sbyte para Decimal)
            //Nesses casos, a voltagem vai estar muito alta.
            //Por tanto, a medida emergencial, se a voltagem for alta demais
            //informar q a bateria é inválida
            if (voltagem > 10)
            {
                _debug_voltagem.Text = "Bateria Desconectada";
                return;
            }
            // Shown with one decimal, so 8.4 becomes "8.4v", using the current culture's decimal
            // mark.
            _debug_voltagem.Text = voltagem.ToString("0.0") + "v";
        }

        /// <summary>
        /// Turns a +CREG reply into text. The first field after the colon is the report mode and
        /// the second is the registration status; statuses outside 0 to 5 leave the label empty.
        /// </summary>
        private void TrataNetworkRegistration(string valor)
        {
            // "+CREG: 2,1" gives "1", which maps to registered on the network.
            string auxiliar = valor.Split(':')[1].Split(',')[1];
            string motivo = String.Empty;

            switch (Evletec.Libs.Auxiliares.ToInt(auxiliar))
            {
                case 0:
                    motivo = "Não registrado e não está procurando uma nova operadora para conexão";
                    break;
                case 1:
                    motivo = "Registrado na Rede";
                    break;
                case 2:
                    motivo = "Não registrado porem está procurando uma nova operadora para conexão";
                    break;
                case 3:
                    motivo = "Registro de rede negado";
                    break;
                case 4:
                    motivo = "Desconhecido";
                    break;
                case 5:
                    motivo = "Registro na Rede em roaming";
                    break;
            }

            _StatusGPRS.Text = motivo;
        }

        /// <summary>
        /// Shows the first comma field after the colon of a $NETIP reply, with its quotes stripped.
        /// </summary>
        private void TrataNetIp(string valor)
        {
            string ip = valor.Split(':')[1].Split(',')[0];

            _IpRastreador.Text = ip.Replace("\"", String.Empty);
        }

        /// <summary>
        /// Maps the text after the colon of a $CGEER reply to a Portuguese message. Text not in the
        /// list leaves the label empty.
        /// </summary>
        private void TrataRetornoCGEER(string valor)
        {
            // Splitting on ':' keeps only the part between the first and second colon, and Trim
            // removes the leading space.
            string last_context_deac = valor.Split(':')[1].Trim();
            string erro = string.Empty;

            if (last_context_deac.Equals("no PDP reject cause")) //Sem rejeição no pedido do contexto PDP
            {
                erro = "Sem rejeição no contexto PDP";
            }
            if (last_context_deac.Equals("insufficient resources")) //Recursos Insuficientes no contexto PDP
            {
                erro = "Recursos Insuficientes no contexto PDP";
            }
            if (last_context_deac.Equals("missing or unknow APN")) //ACN desconhecida ou Faltando
            {
                erro = "APN desconhecida ou faltando";
            }
            if (last_context_deac.Equals("unknow PDP address or PDP type")) //Endereço do contexto ou tipo de PDP desconhecido
            {
                erro = "Endereço do contexto ou tipo de PDP desconhecido";
            }
            if (last_context_deac.Equals("user authentication failed")) //Falha na autenticação do usuario
            {
                erro = "Falha na autenticação do usuario";
            }
            if (last_context_deac.Equals("activation rejected by GGSN")) //Ativação rejeitada pelo GGSN
            {
                erro = "Ativação rejeitada pela GGSN";
            }
            if (last_context_deac.Equals("activation rejected, unspecified")) //Ativação rejeitada sem motivo especificado
            {
                erro = "Ativação rejeitada sem motivo especificado";
            }
            if (last_context_deac.Equals("service option not supported")) //Opção de serviço não suportada
            {
                erro = "Opção de serviço não suportada";
            }
            if (last_context_deac.Equals("requested service option not subscribed")) //Opção de serviço requisitada não registrada
            {
                erro = "Opção de serviço requisitada não registrada";
            }
            if (last_context_deac.Equals("service option temporarily out of order")) //Opção de serviço temporáriamente fora do ar
            {
                erro = "Opção de servico temporariamente fora do ar";
            }
            if (last_context_deac.Equals("NSAPI already used")) //NSAPI já utilizada
            {
                erro = "NSAPI já utilizada";
            }
            if (last_context_deac.Equals("protocol errors")) //Erro no protocolo
            {
                erro = "Erro no protocolo";
            }

            _cgEER.Text = erro;
        }

        /// <summary>
        /// Shows the four numeric fields of a +CEER reply: who defined the cause, which side raised
        /// it, the layer code and the cause code. Fields that convert to 0,1,5,16 give "Definido:
        /// Padrão", "Originado: MS", "Entidade: CC" and "Compensação de Chamada normal".
        /// </summary>
        private void TrataRetornoCEER(string valor)
        {
            // With fewer than four fields, the index accesses below throw, and the caller's catch
            // absorbs the exception.
            string[] auxiliar = valor.Split(':')[1].Split(',');

            int definicao = Evletec.Libs.Auxiliares.ToInt(auxiliar[0]);
            //LOCAL
            int entidade = Evletec.Libs.Auxiliares.ToInt(auxiliar[1]);

            int cod_cause = Evletec.Libs.Auxiliares.ToInt(auxiliar[2]);
            int cause = Evletec.Libs.Auxiliares.ToInt(auxiliar[3]);

            string motivo = string.Empty;
            string local = string.Empty;

            // Any nonzero definition value gets the second label, and any nonzero entity value
            // gets MS.
            _defBy.Text = (definicao == 0) ? "Definido: Padrão" : "Definido: SkyPatrol";
            _origSide.Text = (entidade == 0) ? "Originado: Rede" : "Originado: MS";

            // Layer codes 0 to 19 get an abbreviation. Other codes leave local empty, so the label
            // shows "Entidade: " alone.
            switch (cod_cause)
            {
                case 0: //SIM Função do RR não executada.
                    local = "SIM";
                    break;
                case 1: //ACI Interface de Comandos Adicionais
                    local = "ACI";
                    break;
                case 2: //RLP Protocolo de Camada de Ligação por Rádío
                    local = "RLP";
                    break;
                case 3: //RR Gerenciamento de recursos de rádio
                    local = "RR";
                    break;
                case 4: //MM Gerenciamento de Mobilidade
                    local = "MM";
                    break;
                case 5: //CC Controle de Chamada
                    local = "CC";
                    break;
                case 6: //SS Serviços Suplementares
                    local = "SS";
                    break;
                case 7: //SMSCP Mensagem Curta
                    local = "SMSCP";
                    break;
                case 8: //SMSRP Ponto a Ponto Ret
                    local = "SMSRP";
                    break;
                case 9: //SMSTP SMS Transmissão de Texto
                    local = "SMSTP";
                    break;
                case 10: //GMM Gerenciamento da Mobilidade GPRS
                    local = "GMM";
                    break;
                case 11: //SM Gerenciamento de Sessão
                    local = "SM";
                    break;
                case 12: //FAD Fax Adaptação
                    local = "FAD";
                    break;
                case 13: //T30 Fax Protocolo
                    local = "T30";
                    break;
                case 14: //GRR GPRS Rádio, recursos Camada de Gerenciamento
                    local = "GRR";
                    break;
                case 15: //PPP Protocolo Ponto a Ponto (Camada Sessão - PS)
                    local = "PPP";
                    break;
                case 16: //LLC Controle de ligação Lógica GPRS (Camada PS)
                    local = "LLC";
                    break;
                case 17: //SNDCP GPRS Protocolo convergêcnia PS-SN
                    local = "SNDCP";
                    break;
                case 18: //PKTIO Comandos não Solicitados
                    local = "PKTIO";
                    break;
                case 19: //PSI Portador de Stack Interface
                    local = "PSI";
                    break;
                default: //OTHERS Outras faltas
                    break;

            }



            // Network-side codes (128 and above) and call-control codes share one switch. The
            // values 255, 210 and -1 all read "Sem erros", and codes not listed leave the message
            // empty.
            switch (cause)
            {
                case 255: //Sem erros
                    motivo = "Sem erros";
                    break;
                case 128: //Sem serviço
                    motivo = "Sem serviço";
                    break;
                case 202: //Contador 303 Expirou
                    motivo = "Contador 303 expirou";
                    break;
                case 203: //Falha no estabelecimento
                    motivo = "Falha no estabelecimento";
                    break;
                case 210: //Sem erros
                    motivo = "Sem erros";
                    break;
                case 211: //Falha de operação
                    motivo = "Falha de operação";
                    break;
                case 212: //Timeout
                    motivo = "Timeout";
                    break;
                case 213: //Serviço da operadora incompativel
                    motivo = "Serviço da operadora incompativel";
                    break;
                //LOCAL
                case -1: //Sem erro
                    motivo = "Sem erros";
                    break;
                case 1: //Unassigned (unallocated) number Número não vinculado
                    motivo = "Número não vinculado";
                    break;
                case 3: //No route to destination Sem rota para o destino
                    motivo = "Sem rota para o destino";
                    break;
                case 6: //Channel unacceptable Canal inaceitavel
                    motivo = "Canal inaceitavel";
                    break;
                case 8: //Operator determined barring Barreira da operadora
                    motivo = "Barreira da operadora";
                    break;
                case 16: //Normal call clearing Compensação de Chamada normal
                    motivo = "Compensação de Chamada normal";
                    break;
                case 17: //User busy Usuario ocupado
                    motivo = "Usuario ocupado";
                    break;
                case 18: //User not responding Sem resposta do usuario
                    motivo = "Sem resposta do usuario";
                    break;
                case 19: //User alerting, no answer Alerta de usuario
                    motivo = "Alerta de usuario";
                    break;
                case 21: //Call rejected Chamada rejeitada
                    motivo = "Chamada rejeitada";
                    break;
                case 22: //Number changed Numero mudou
                    motivo = "Numero mudou";
                    break;
                case 26: //Non-selected user clearing Compensação por Usuario não selecionado
                    motivo = "Compensação por Usuario não selecionado";
                    break;
                case 27: //Destination out of order Destino fora de serviço
                    motivo = "Destino fora de serviço";
                    break;
                case 28: //Invalid number format (incomplete number) Formato de número inválido
                    motivo = "Formato de número inválido";
                    break;
                case 29: //Facility rejected Instalação rejeitada
                    motivo = "Instalação rejeitada";
                    break;
                case 30: //Response to STATUS ENQUIRY Resposta para solicitação de status
                    motivo = "Resposta para solicitação de status";
                    break;
                case 31: //Normal, unspecified Normal
                    motivo = "Normal";
                    break;
                case 34: //No circuit/channel available Sem canal disponivel
                    motivo = "Sem canal disponivel";
                    break;
                case 38: //Network out of order Rede fora de serviço
                    motivo = "Rede fora de serviço";
                    break;
                case 41: //Temporary failure Falha temporaria
                    motivo = "Falha temporaria";
                    break;
                case 42: //Switching equipment congestion Congestionamento em equipamento de troca
                    motivo = "Congestionamento em equipamento de troca";
                    break;
                case 43: //Access information descarded Informação de acesso descartada
                    motivo = "Informação de acesso descartada";
                    break;
                case 44: //Requested channel not available Canal de solicitação indisponivel
                    motivo = "Canal de solicitação indisponivel";
                    break;
                case 47: //Resources unavailable,unspecified Recurso indisponivel
                    motivo = "Recurso indisponivel";
                    break;
                case 49: //Quality of service unavailable Qualidade do serviço indisponivel
                    motivo = "Qualidade do serviço indisponivel";
                    break;
                case 50: //Requested fcility not subscribed Instalação requisitada não registrada
                    motivo = "Instalação requisitada não registrada";
                    break;
                case 55: //Incoming calls barred within the CUG Barreira CUG para Chamadas recebidas
                    motivo = "Barreira CUG para Chamadas recebidas";
                    break;
                case 57: //Bearer capability not authorized Capacidade da operadora não autorizada
                    motivo = "Capacidade da operadora não autorizada";
                    break;
                case 58: //Bearer capability not presently available Capacidade da operadora indisponivel
                    motivo = "Capacidade da operadora indisponivel";
                    break;
                case 63: //Service or option not available, unspecified Serviço indisponivel
                    motivo = "Serviço indisponivel";
                    break;
                case 65: //Bearer service not implemented Serviço da operadora não implementado
                    motivo = "Serviço da operadora não implementado";
                    break;
                case 68: //ACM equal to or greater than ACM maximum ACM atingiu o valor maximo
                    motivo = "ACM atingiu o valor maximo";
                    break;
                case 69: //Requested facility not implemented Instalação não implementada
                    motivo = "Instalação não implementada";
                    break;
                case 70: //Only restricted digital information bearer capability is available Capacidade disponivel apenas para operadoras restritas
                    motivo = "Capacidade disponivel apenas para operadoras restritas";
                    break;
                case 79: //Service or option not implemented, unspecified Serviço não implementado
                    motivo = "Serviço não implementado";
                    break;
                case 81: //Invalid transaction identifier value TI Inválida
                    motivo = "TI Inválida";
                    break;
                case 87: //User not member of CUG Não é membro do CUG
                    motivo = "Não é membro do CUG";
                    break;
                case 88: //Incompatible destination Destino incompativel
                    motivo = "Destino incompativel";
                    break;
                case 91: //Invalid transit selected Rede de transito selecionada inválida
                    motivo = "Rede de transito selecionada inválida";
                    break;
                case 95: //Semantically incorrect message Mensagem incorreta
                    motivo = "Mensagem incorreta";
                    break;
                case 96: //Invalid mandatory mensage Informação mandatoria inválida
                    motivo = "Informação mandatoria inválida";
                    break;
                case 97: //Message type non-existent or not implemented Tipo de mensagem não implementada
                    motivo = "Tipo de mensagem não implementada";
                    break;
                case 98: //Message type not compatible with the protocol state Tipo de mensagem incompativel
                    motivo = "Tipo de mensagem incompativel";
                    break;
                case 99: //Information element non-existent or not implemented Elemento de informação não implementado
                    motivo = "Elemento de informação não implementado";
                    break;
                case 100: //Conditional IE error Erro em elemento de informação condicional
                    motivo = "Erro em elemento de informação condicional";
                    break;
                case 101: //Message not compatible with the protocol stated OR Failed to East GPRS connectat the network Mensagem incompativel / Conexão a rede GPRS sem sucesso
                    motivo = "Mensagem incompativel / Conexão a rede GPRS sem sucesso";
                    break;
                case 102: //Recovery on timer expiry OR Failed to tivate pDPctxat network  Tempo de Recuperação expirado / Ativação do contexto PDP sem sucesso
                    motivo = "Tempo de Recuperação expirado / Ativação do contexto PDP sem sucesso";
                    break;
                case 103: //GGPRS disconnected from the network Desconexão da rede GPRS
                    motivo = "Desconexão da rede GPRS";
                    break;
                case 104: //PDP context deactivated from network Desativação do contexto PDP GPRS
                    motivo = "Desativação do contexto PDP GPRS";
                    break;

                default: //Others Outros erros
                    break;

            }
            _cEER.Text = motivo;
            _orignEnt.Text = "Entidade: " + local;
        }

        /// <summary>
        /// Parses a +CGREG reply. The first field is the report mode and the second is the GPRS
        /// registration status, decoded with the same table as +CREG.
        /// </summary>
        private void TrataNetworkRegistration2(string valor)
        {
            int situacao = Evletec.Libs.Auxiliares.ToInt(valor.Split(':')[1].Split(',')[0]);
            int n_situacao = Evletec.Libs.Auxiliares.ToInt(valor.Split(':')[1].Split(',')[1]);
            string motivo;

            // Mode 2 adds location area and cell id fields. If such a reply has only two fields,
            // the index access throws and the caller's catch drops the rest of the chunk.
            if (situacao == 2)
            {
                string lac = valor.Split(':')[1].Split(',')[2];
                string ci = valor.Split(':')[1].Split(',')[3];
                // LAC and CI are converted through ToBytes and BytesToInt before display.
                _lac.Text = "LAC: " + Evletec.Libs.Auxiliares.BytesToInt(Evletec.Libs.Auxiliares.ToBytes(lac));
                _ci.Text = "CI: " + Evletec.Libs.Auxiliares.BytesToInt(Evletec.Libs.Auxiliares.ToBytes(ci));
            }

            motivo = String.Empty;
            switch (n_situacao)
            {
                case 0:
                    motivo = "Não registrado e não está procurando uma nova operadora para conexão";
                    break;
                case 1:
                    motivo = "Registrado na Rede";
                    break;
                case 2:
                    motivo = "Não registrado porem está procurando uma nova operadora para conexão";
                    break;
                case 3:
                    motivo = "Registro de rede negado";
                    break;
                case 4:
                    motivo = "Desconhecido";
                    break;
                case 5:
                    motivo = "Registro na Rede em roaming";
                    break;
            }

            _StatusGPRS2.Text = motivo;
        }

        /// <summary>
        /// Converts an NMEA ddmm.mmmm or dddmm.mmmm value to signed decimal degrees. The degree
        /// digits are kept as text, the minutes are divided by 60 and only their digits after the
        /// point are appended, and S or W makes the result negative. An empty value returns "0.0".
        /// </summary>
        private string GenerateGPSCordinate(string p1, string p2)
        {
            string ret = "0.0";
            string p1_right = "";
            float p1_right_float = 0.0f;
            float r = 0.0f;
            if (p1.Length > 0)
            {
                try
                {
                    // Four digits before the point means two degree digits (latitude); otherwise
                    // there are three (longitude).
                    if (p1.Split('.')[0].Length == 4)
                    {
                        ret = p1.Substring(0, 2);
                        p1_right = p1.Substring(2, p1.Length - 2);
                    }
                    else
                    {
                        ret = p1.Substring(0, 3);
                        p1_right = p1.Substring(3, p1.Length - 3);
                    }

                    // Example: "2330.1234" splits into "23" and "30.1234", and 30.1234 / 60 is
                    // 0.502057.
                    p1_right_float = float.Parse(p1_right, CultureInfo.InvariantCulture);
                    p1_right_float = p1_right_float / 60.0f;
                    ret += ".";
                    // Only the fractional digits of minutes/60 are appended, giving "23.502057".
                    // Minutes of 60 or more would lose their whole part at this step.
                    ret += p1_right_float.ToString("0.000000", CultureInfo.InvariantCulture).Split('.')[1];
                    r = float.Parse(ret, CultureInfo.InvariantCulture);
                    // Southern and western hemispheres are negative: "04630.0000" with "W" gives
                    // -46.500000.
                    if (p2.Equals("S") || p2.Equals("W"))
                    {
                        r = r * -1.0f;
                    }
                    // Formats with the current culture, so the decimal mark may differ from the
                    // point used while parsing.
                    ret = r.ToString("0.000000");
                }
                catch (Exception)
                {

                }
            }

            // If parsing fails partway, ret holds whatever text was built so far, such as the
            // degree digits alone.
            return ret;
        }

        /// <summary>
        /// Names the event code found at the start of a debug line. The codes match the sensor
        /// table and the event numbers written by EnviaConfiguracoes, such as 9046 and 847 for
        /// speeding.
        /// </summary>
        private string IdentificaEventoDebug(string valor)
        {
            string ret = string.Empty;
            switch (valor)
            {
                case "1":
                    ret = "Posição";
                    break;
                case "2":
                    ret = "Ignição On";
                    break;
                case "3":
                    ret = "Ignição Off";
                    break;
                case "5":
                    ret = "Modo Sleep";
                    break;
                case "6":
                    ret = "Botão Panico";
                    break;
                case "18":
                    ret = "Posição em Sleep";
                    break;
                case "862":
                    ret = "Sensor Configuravel 1 - Violação";
                    break;
                case "864":
                    ret = "Sensor Configuravel 2 - Violação";
                    break;
                case "866":
                    ret = "Sensor Configuravel 3 - Violação";
                    break;
                case "868":
                    ret = "Sensor Configuravel 4 - Violação";
                    break;
                case "870":
                    ret = "Sensor Configuravel 5 - Violação";
                    break;
                case "872":
                    ret = "Sensor Configuravel 6 - Violação";
                    break;
                case "874":
                    ret = "Sensor Configuravel 7 - Violação";
                    break;
                case "876":
                    ret = "Sensor Configuravel 8 - Violação";
                    break;
                case "5055":
                    ret = "Painel - Violação";
                    break;
                case "23":
                    ret = "Jammer Detectado";
                    break;
                case "20":
                    ret = "Antena GPS Perda";
                    break;
                case "21":
                    ret = "Antena GPS COnexão";
                    break;
                case "9038":
                    ret = "Perda de Antena GPS Externa";
                    break;
                case "9046":
                    ret = "Excesso de Velocidade";
                    break;
                case "847":
                    ret = "Retornou a Velocidade Permitida";
                    break;
                default:
                    // A token containing '$' means the line began with the position sentence and
                    // carried no event code, so the text asks the user to enable debug mode. Other
                    // unknown codes are shown as they are.
                    ret = string.Format("Desconhecido {0}", (valor.Contains("$") ? "Ative o Debug" : valor));
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Sends the head of the queue on a pool thread after a 500 ms pause. Each call sends at
        /// most one command; the reply handler and the polling loop call it again. Several calls in
        /// quick succession start several sends, which run one after another under the lock.
        /// </summary>
        private void EnviaComando()
        {
            try
            {
                // Checked on the caller's thread. An empty queue or a closed port sends nothing,
                // and a null porta lands in the catch.
                if (porta.IsOpen && comandosPendentes.Count > 0)
                {
                    Task.Run(async () =>
                    {
                        await Task.Delay(500);
                        // One send at a time, so two tasks never take the same head. The queue
                        // itself is locked only briefly: the UI thread adds to it while a send
                        // waits on Invoke.
                        lock (enviandoComando)
                        {
                            string cmd;
                            // The head is read, not removed, so it stays queued until the write
                            // returns.
                            lock (comandosPendentes) cmd = comandosPendentes.First();
                            // The label text is derived before the write, so the status line names
                            // the command being sent.
                            string texto = GeraMensagemConfig(cmd);
                            AdicionaListaDebug(cmd);
                            if (!String.IsNullOrWhiteSpace(cmd))
                            {
                                EscreveLabelMensagem(texto);
                            }
                            // Writes the already terminated command. With WriteTimeout at 5000, a
                            // stalled port throws inside the task, outside this method's catch,
                            // and the head stays queued.
                            porta.Write(cmd);
                            // Remove deletes the first equal entry, which is the one just sent.
                            // This holds even when the same command is queued twice, as the
                            // AT+CGDCONT? read in SolicitaConfig is.
                            lock (comandosPendentes) comandosPendentes.Remove(cmd);
                        }
                        await Task.Delay(10);
                    });
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows the running command in the status label, marshalling to the UI thread when called
        /// from the send task.
        /// </summary>
        private void EscreveLabelMensagem(string texto)
        {
            try
            {
                // Any control of the form reports InvokeRequired for the form's thread. Invoke
                // blocks the send task until the label is set.
                if (listadebug.InvokeRequired)
                {
                    SetTextDeleg d = new SetTextDeleg(EscreveLabelMensagem);
                    this.Invoke(d, new object[] { texto });
                }
                else
                {
                    _lblMensagemConfigurando.Text = String.Format("Executando: {0}", texto);
                }
            }
            catch (Exception ex)
            {
                Evletec.Libs.Logs.GravaExcessao(ex, "");
            }
        }

        /// <summary>
        /// Adds "Enviando comando ..." to the hidden command list, marshalled the same way.
        /// </summary>
        private void AdicionaListaDebug(string texto)
        {
            try
            {
                if (listadebug.InvokeRequired)
                {
                    SetTextDeleg d = new SetTextDeleg(AdicionaListaDebug);
                    this.Invoke(d, new object[] { texto });
                }
                else
                {
                    listadebug.Items.Add(String.Format("Enviando comando {0}", texto));
                }
            }
            catch (Exception ex)
            {
                Evletec.Libs.Logs.GravaExcessao(ex, "");
            }
        }

        /// <summary>
        /// Returns a Portuguese description of a command for the status label, or an empty string.
        /// Tests run in order, and the first substring match wins. Several tests compare against
        /// commands rebuilt from the current form values, so they match only when those values are
        /// unchanged since the command was queued. Exceptions are logged and give an empty string.
        /// </summary>
        private string GeraMensagemConfig(string cmd)
        {
            try
            {
                //AT&F
                if (cmd.Contains("AT&F"))
                {
                    return "Reset para configurações de fábrica";
                }

                //AT&W
                if (cmd.Contains("AT&W"))
                {
                    return "Gravação das configurações";
                }

                if (cmd.Contains("AT$RESET"))
                {
                    return "Reset do Rastreador";
                }

                //AT+CGDCONT=1,"IP","{0}"
                if (cmd.Contains(ConfiguraAPN(_apn.Text)))
                {
                    return "Configuração APN";
                }

                // Built from _ip1 and _ip2, which EnviaConfiguracoes does not use for the server
                // slots, so these tests match only when the chosen address equals the box text.
                if (cmd.Contains(ConfiguraIPs(_ip1.Text, 1)))
                {
                    return "Configuração do IP 1";
                }

                if (cmd.Contains(ConfiguraIPs(_ip2.Text, 2)))
                {
                    return "Configuração do IP 2";
                }

                if (cmd.Contains(ConfiguraPorta(_porta1.Text)))
                {
                    return "Configuração da Porta";
                }

                //AT%CGPCO=1,"{0},{1}",0
                if (cmd.Contains(ConfiguraUsuarioSenhaAPN(_usuario.Text, _senha.Text)))
                {
                    return "Configuração do Usuario e Senha da APN";
                }

                //AT$WAKEUP=0,5
                if (cmd.Contains(ConfiguraWakeUp()))
                {
                    return "Configuração do WakeUp";
                }
                //AT$ACKTM=10,5,1
                if (cmd.Contains(ConfiguraACK()))
                {
                    return "Configurarção do ACK";
                }
                // The literal matches here and below mirror exact strings queued by
                // EnviaConfiguracoes.
                if (cmd.Contains("AT$EVENT=71,1,13,1,1"))
                {
                    return "Configuração do Tempo de Transmissao";
                }

                //Retorno 22
                if (cmd.Contains(ConfiguraBloqueio(_nivelBloqueio.Checked)))
                {
                    return "Configuração do Bloqueio";
                }

                if (cmd.Contains("AT$EVENT=72,0,0,0,0"))
                {
                    return String.Format("Configuração do Evento da Entrada 1 como {0}", _sensor1.SelectedText);
                }

                if (cmd.Contains("AT$EVENT=73,0,1,0,0"))
                {
                    return String.Format("Configuração do Evento da Entrada 2 como {0}", _sensor2.SelectedText);
                }

                if (cmd.Contains("AT$EVENT=74,0,7,1,1"))
                {
                    return "Configuração do Evento de Ignição On";
                }

                if (cmd.Contains("AT$EVENT=75,0,7,0,0"))
                {
                    return "Configuração do Evento de Ignição Off";
                }

                if (cmd.Contains("AT$EVENT=84,3,41,5,4350"))
                {
                    return "Configuração do Modo Sleep";
                }

                if (cmd.Contains("AT$EVENT=71,3,40,1,4350"))
                {
                    return "Configuração do Monitoramento de GPS";
                }

                //AT$GPSOSI={0},{1},1
                if (cmd.Contains(ConfiguraExcessoVelocidade(Evletec.Libs.Auxiliares.ToInt(_velocidade.Text), (int)_tempoExcessoVelocidade.SelectedValue)))
                {
                    return "Configuração do Excesso de Velocidade";
                }

                if (cmd.Contains("AT$EVENT=83,3,41,23,4350"))
                {
                    return "Configuração da Detecção de Jammer";
                }

                if (cmd.Contains("AT$APIOPT=1,0,0"))
                {
                    return "Inicialização da transmissão";
                }

                if (cmd.Contains("AT$AREG=2"))
                {
                    return "Registro na rede GPRS";
                }

                if (cmd.Contains("$MDMID"))
                {
                    return "Obtendo o serial";
                }

                if (cmd.Contains("AT$IOGP3?"))
                {
                    return "Obtendo status do bloqueio";
                }

                if (cmd.Contains("AT$IOGP3=1"))
                {
                    return "Bloqueador: Ativar";
                }

                if (cmd.Contains("AT$IOGP3=0"))
                {
                    return "Bloqueador: Desativar";
                }
            }
            catch (Exception ex)
            {
                Evletec.Libs.Logs.GravaExcessao(ex, "");
            }

            // Commands with no match, such as the polling queries, leave the status text as
            // "Executando: " with nothing after it.
            return string.Empty;
        }

        /// <summary>
        /// Queues one command. It logs the command with any APN credentials masked, appends \r\n as
        /// the line terminator, and adds it under the queue lock because the polling task calls
        /// this too.
        /// </summary>
        private void DisparaComando(string comando)
        {
            Evletec.Libs.Logs.GeraArquivo(OcultaSenha(comando), "Padrao");
            var comandoFormatado = String.Format("{0}\r\n", comando);
            lock (comandosPendentes) comandosPendentes.Add(comandoFormatado);
        }

        /// <summary>
        /// Replaces the whole AT%CGPCO command with a fixed masked form, so the log hides the user
        /// name as well as the password.
        /// </summary>
        private string OcultaSenha(string comando)
        {
            return comando.StartsWith("AT%CGPCO=") ? "AT%CGPCO=1,\"***\",0" : comando;
        }

        /// <summary>
        /// Parses one reply line into form fields and debug labels. One prefix branch runs; most
        /// fall through to the event-table step at the end, while the serial and $EVENT: branches
        /// return early. Server, port and credential values go into editable fields only while
        /// lendoConf is set, but timing, speed and event-table results are applied whenever they
        /// arrive.
        /// </summary>
        public void TrataRetornoLerConfiguracaoEquipamento(string item)
        {
            if (item.StartsWith("$MDMID: "))
            {
                string serial = item.Replace("$MDMID: ", string.Empty).Replace("\"", string.Empty).Trim();
                // Serials longer than nine characters are shortened to the part from index 6 on,
                // passed through ToInt. Shorter ones are shown as received.
                _serialAparelho.Text = (serial.Length > 9) ? "" + Evletec.Libs.Auxiliares.ToInt(serial.Substring(6)) : serial;
                // An empty serial is the failure signal: the commands of the last configuration
                // are logged and a warning is shown. Every serial reply empties comandosErro, so
                // the log covers only the latest write.
                switch (serial.Length)
                {
                    case 0:
                        if (comandosErro.Count > 0)
                        {
                            foreach (var item2 in comandosErro)
                            {
                                Evletec.Libs.Logs.GeraArquivo(OcultaSenha(item2), "Comandos_Enviados");
                            }
                        }
                        MessageBox.Show("O equipamento não reportou nenhum número serial, possivelmente pode haver algum problema.\nCaso esta mensagem esteja sendo exibida após a configuração, favor entrar em contato com o Suporte da SKyPatroll pois não foi possivel configurar o dispositivo.\nFoi gerado um arquivo com os comandos que tentamos configurar no aparelho chamado Log_Comandos_Enviados.log.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        comandosErro.Clear();
                        break;
                    default:
                        comandosErro.Clear();
                        break;
                }
                return;
            }
            else if (item.StartsWith("+CGDCONT: "))
            {
                if (lendoConf)
                {
                    // Field 3 of a split on quotes is the APN: +CGDCONT: 1,"IP","internet" splits
                    // into "+CGDCONT: 1,", "IP", "," and "internet".
                    Evletec.Libs.Auxiliares.InvokeIfRequired(_apn, () => _apn.Text = item.Split('"')[3]);
                }
                _apnDebug.Text = "APN: " + item.Split('"')[3];
            }
            else if (item.StartsWith("$FRIEND: "))
            {
                // Server slots are read from fixed columns, 15 characters from offset 17. A line
                // shorter than 32 characters throws and ends the chunk in the caller's catch.
                if (item.StartsWith("$FRIEND: 01"))
                {
                    if (lendoConf)
                        _ip1.Text = item.Substring(17, 15);
                    _ip1_servidor.Text = "IP 1: " + item.Substring(17, 15);
                }
                if (item.StartsWith("$FRIEND: 02"))
                {
                    if (lendoConf)
                        _ip2.Text = item.Substring(17, 15);
                    _ip2_servidor.Text = "IP 2: " + item.Substring(17, 15);

                }
                if (item.StartsWith("$FRIEND: 03"))
                {
                    _ip3_servidor.Text = "IP 3: " + item.Substring(17, 15);
                }
                if (item.StartsWith("$FRIEND: 04"))
                {
                    _ip4_servidor.Text = "IP 4: " + item.Substring(17, 15);

                }
            }
            else if (item.StartsWith("$UDPAPI: "))
            {
                // Both port boxes take the second comma field of the reply, so they always show
                // the same port.
                if (lendoConf)
                    _porta1.Text = Evletec.Libs.Auxiliares.ToInt(item.Split(',')[1]).ToString();
                if (lendoConf)
                    _porta2.Text = Evletec.Libs.Auxiliares.ToInt(item.Split(',')[1]).ToString();
            }
            else if (item.StartsWith("%CGPCO: "))
            {
                // The quoted part holds the user and the password, separated by a comma.
                if (lendoConf)
                    _usuario.Text = item.Split('"')[1].Split(',')[0];
                if (lendoConf)
                    _senha.Text = item.Split('"')[1].Split(',')[1];

                _usuarioDebug.Text = "Usuario: " + item.Split('"')[1].Split(',')[0];
                _senhaDebug.Text = "Senha: " + item.Split('"')[1].Split(',')[1];
            }
            else if (item.StartsWith("$EVTIM2: "))
            {
                // Interval for _tempoCom; EVTIM2 is the slot that ConfiguraTempo(2, ...) writes.
                int temp = Evletec.Libs.Auxiliares.ToInt(item.Replace("$EVTIM2: ", string.Empty).Trim());
                bool achou = false;
                // Looks for an option with exactly this number of seconds and selects it.
                foreach (var um_tempo in _tempoCom.Items)
                {
                    if (((KeyValuePair<string, int>)um_tempo).Value.Equals(temp))
                    {
                        achou = true;
                        _tempoCom.SelectedValue = temp;
                        break;
                    }
                }
                // An unknown value is appended as a Manual option without being selected. A later
                // read of the same value finds that entry and selects it.
                if (!achou)
                {
                    ((BindingSource)_tempoCom.DataSource).Add(new KeyValuePair<string, int>("Manual", temp));
                }
            }
            else if (item.StartsWith("$EVTIM5: "))
            {
                int temp = Evletec.Libs.Auxiliares.ToInt(item.Replace("$EVTIM5: ", string.Empty).Trim());
                bool achou = false;
                foreach (var um_tempo in _tempoEmSleep.Items)
                {
                    if (((KeyValuePair<string, int>)um_tempo).Value.Equals(temp))
                    {
                        achou = true;
                        _tempoEmSleep.SelectedValue = temp;
                        break;
                    }
                }
                if (!achou)
                {
                    ((BindingSource)_tempoEmSleep.DataSource).Add(new KeyValuePair<string, int>("Manual", temp));
                }
            }
            else if (item.StartsWith("$PWRSAV: "))
            {
                // Second field of $PWRSAV, the same position where ConfiguraPowerSave writes the
                // time.
                int temp = Evletec.Libs.Auxiliares.ToInt(item.Split(',')[1]);
                bool achou = false;
                foreach (var um_tempo in _tempoAteSleep.Items)
                {
                    if (((KeyValuePair<string, int>)um_tempo).Value.Equals(temp))
                    {
                        achou = true;
                        _tempoAteSleep.SelectedValue = temp;
                        break;
                    }
                }
                if (!achou)
                {
                    ((BindingSource)_tempoAteSleep.DataSource).Add(new KeyValuePair<string, int>("Manual", temp));
                }
            }
            else if (item.StartsWith("$EVENT: "))
            {
                // Header of the event table: the following lines are rows, parsed below until an
                // OK line clears the flag. Returning here keeps the header itself out of that
                // parsing.
                lendoEventos = true;
                return;
            }
            else if (item.StartsWith("$GPSOSI: "))
            {
                // The speed limit comes back in knots and is shown in km/h, truncated: 43 gives 43
                // × 1.852 = 79.6, shown as 79. A positive value checks the enable box; zero leaves
                // the box as it was.
                _velocidade.Text = ((int)(Evletec.Libs.Auxiliares.ToInt(item.Replace("$GPSOSI: ", string.Empty).Split(',')[0]) * 1.852)).ToString();
                if (Evletec.Libs.Auxiliares.ToInt(_velocidade.Text) > 0)
                {
                    _excesso_velocidade_ativar.Checked = true;
                }
                // The second field of the whole line is the check interval, matched against
                // tempos3.
                int temp = Evletec.Libs.Auxiliares.ToInt(item.Split(',')[1]);
                bool achou = false;
                foreach (var um_tempo in _tempoExcessoVelocidade.Items)
                {
                    if (((KeyValuePair<string, int>)um_tempo).Value.Equals(temp))
                    {
                        achou = true;
                        _tempoExcessoVelocidade.SelectedValue = temp;
                        break;
                    }
                }
                if (!achou)
                {
                    ((BindingSource)_tempoExcessoVelocidade.DataSource).Add(new KeyValuePair<string, int>("Manual", temp));
                }
            }

            // Turns a row into comma-joined tokens so the patterns below can match. Runs of spaces
            // collapse, so tokens A, B and C give "A,B,C," with a trailing comma.
            if (lendoEventos)
            {
                item = item.TrimStart().TrimEnd();
                string novo = string.Empty;
                foreach (var it in item.Split(' '))
                {
                    if (!string.IsNullOrWhiteSpace(it))
                    {
                        novo += it + ",";
                    }
                }

                //$EVENT: 72B,3,5055,5650,4350,
                if (Evletec.Libs.Auxiliares.ValidaExpressao(novo, @"72B,3,\d{1,5}?,\d{1,5}?,4350,"))
                {
                    // Only the first matching pattern acts. Rows of groups 72 and 73 set the input
                    // selectors from their fourth field (index 3). The remaining patterns mirror
                    // groups written by EnviaConfiguracoes, and they only ever set their boxes to
                    // true, so a box already checked stays checked when the device has no such
                    // row.
                    _sensor1.SelectedValue = Evletec.Libs.Auxiliares.ToInt(novo.Split(',')[3]);
                }
                //$EVENT: 73B,3,862,5651,4350,
                else if (Evletec.Libs.Auxiliares.ValidaExpressao(novo, @"73B,3,\d{1,5}?,\d{1,5}?,4350,"))
                {
                    _sensor2.SelectedValue = Evletec.Libs.Auxiliares.ToInt(novo.Split(',')[3]);
                }
                // Antena Desconectada
                else if (Evletec.Libs.Auxiliares.ValidaExpressao(novo, @"71[A-Z],3,\d{1,5}?,1,4350,"))
                {
                    // Each antenna-related row adds one to antenaGPS.
                    antenaGPS++;
                }
                else if (Evletec.Libs.Auxiliares.ValidaExpressao(novo, @"80B,3,\d{1,5}?,9038,4350,"))
                {
                    antenaGPS++;
                }
                else if (Evletec.Libs.Auxiliares.ValidaExpressao(novo, @"79[A-Z],3,\d{1,5}?,21,4350,"))
                {
                    antenaGPS++;
                }
                else if (Evletec.Libs.Auxiliares.ValidaExpressao(novo, @"78[A-Z],3,\d{1,5}?,20,4350,"))
                {
                    antenaGPS++;
                }
                else if (Evletec.Libs.Auxiliares.ValidaExpressao(novo, @"71[A-Z],3,22,0,0"))
                {
                    // Field 22 in group 71 is what ConfiguraBloqueio(true) writes, so its presence
                    // means the high-level block option.
                    _nivelBloqueio.Checked = true;
                }
                else if (Evletec.Libs.Auxiliares.ValidaExpressao(novo, @"85[A-Z],3,\d{1,5}?,9046,4350,"))
                {
                    _excesso_velocidade_ativar.Checked = true;
                }
                else if (Evletec.Libs.Auxiliares.ValidaExpressao(novo, @"83[A-Z],3,\d{1,5}?,23,4350,"))
                {
                    _jammer.Checked = true;
                }

            }
        }

        /// <summary>
        /// Chooses between the two group-71 rows for the block output: 22 when the high-level
        /// option is checked, 14 otherwise.
        /// </summary>
        public string ConfiguraBloqueio(bool nivelAlto)
        {
            if (nivelAlto)
            {
                return "AT$EVENT=71,3,22,0,0";
            }
            else
            {
                return "AT$EVENT=71,3,14,0,0";
            }
        }

        /// <summary>
        /// Serial query; its reply ends writes and reads and is checked in
        /// TrataRetornoLerConfiguracaoEquipamento.
        /// </summary>
        public string LeSerialAparelho()
        {
            return "AT$MDMID?";
        }

        /// <summary>
        /// APN for context 1, quoted; for example, "internet" gives AT+CGDCONT=1,"IP","internet".
        /// </summary>
        public string ConfiguraAPN(string APN)
        {
            return String.Format("AT+CGDCONT=1,\"IP\",\"{0}\"", APN);
        }

        public string SolicitaAPN()
        {
            return "AT+CGDCONT?";
        }

        /// <summary>
        /// Builds the command that puts the quoted address into server slot numero, so slot 2 gives
        /// AT$FRIEND=2,1,"&lt;address&gt;".
        /// </summary>
        public string ConfiguraIPs(string IP, int numero)
        {
            return String.Format("AT$FRIEND={0},1,\"{1}\"", numero, IP);
        }

        public string SolicitaIPs()
        {
            return "AT$FRIEND?";
        }

        /// <summary>
        /// Leaves the first field empty and puts the port in the second field, the one the $UDPAPI
        /// reply is read from.
        /// </summary>
        public string ConfiguraPorta(string Porta)
        {
            return String.Format("AT$UDPAPI=,{0}", Porta);
        }

        public string SolicitaPorta()
        {
            return "AT$UDPAPI?";
        }

        /// <summary>
        /// Puts the user and password in one quoted field separated by a comma, the form the %CGPCO
        /// reply parser splits.
        /// </summary>
        public string ConfiguraUsuarioSenhaAPN(string Usuario, string Senha)
        {
            return String.Format("AT%CGPCO=1,\"{0},{1}\",0", Usuario, Senha);
        }

        public string SolicitaUsuarioSenhaAPN()
        {
            return "AT%CGPCO?";
        }

        public string ConfiguraACK()
        {
            return "AT$ACKTM=10,5,1";
        }

        public string SolicitaACK()
        {
            return "AT$ACKTM?";
        }

        public string SolicitaWakeUp()
        {
            return "AT$WAKEUP?";
        }

        public string ConfiguraWakeUp()
        {
            return "AT$WAKEUP=0,5";
        }

        /// <summary>
        /// Builds an EVTIM command from a slot and a number of seconds; for example,
        /// ConfiguraTempo(2, 120) gives AT$EVTIM2=120.
        /// </summary>
        public string ConfiguraTempo(int TempoID, int Tempo)
        {
            return String.Format("AT$EVTIM{0}={1}", TempoID, Tempo);
        }

        public string SolicitaTempo(int TempoID)
        {
            return String.Format("AT$EVTIM{0}?", TempoID);
        }

        /// <summary>
        /// Puts the time before sleep in the middle field, so 180 gives AT$PWRSAV=1,180,0.
        /// </summary>
        public string ConfiguraPowerSave(int powerSave)
        {
            return String.Format("AT$PWRSAV=1,{0},0", powerSave);
        }

        public string SolicitaPowerSave()
        {
            return "AT$PWRSAV?";
        }

        public string SolicitaEventos()
        {
            return "AT$EVENT?";
        }

        /// <summary>
        /// Converts km/h to knots with 0.539956803456 (1/1.852) and truncates: 80 km/h gives 43.2,
        /// written as 43, so the command is AT$GPSOSI=43,&lt;interval&gt;,1.
        /// </summary>
        public string ConfiguraExcessoVelocidade(int velocidade, int intervalo)
        {
            return String.Format("AT$GPSOSI={0},{1},1", (int)(velocidade * 0.539956803456), intervalo);
        }

        public string SolicitaExcessoVelocidade()
        {
            return "AT$GPSOSI?";
        }

        /// <summary>
        /// Toggles the serial port. The first open builds the SerialPort and reads the whole
        /// configuration, later opens reuse the same object and only ask for the serial, and
        /// closing just closes it. Afterwards portasAbertas and the controls follow porta.IsOpen.
        /// </summary>
        private void btnFechaPorta_Click(object sender, EventArgs e)
        {
            try
            {
                if (portasAbertas)
                {
                    porta.Close();
                    comboPortas.Enabled = true;
                    btnFechaPorta.Text = "Abrir Porta";
                }
                else
                {
                    // Reusing porta keeps the port name from the first open, even if another port
                    // is picked in the re-enabled combo.
                    if (porta != null)
                    {
                        porta.Open();
                        comboPortas.Enabled = false;
                        btnFechaPorta.Text = "Fechar Porta";

                        //Quando abre a porta, sempre solicita o serial
                        DisparaComando("AT$MDMID?");
                        // Sends the serial query; its reply fills the serial label.
                        EnviaComando();
                    }
                    else
                    {
                        // Combo items are plain strings added by LendoPortas.
                        var nomePorta = (string)comboPortas.SelectedItem;
                        if (string.IsNullOrEmpty(nomePorta))
                        {
                            MessageBox.Show("Não é possivel abrir a porta pois não foi selecionada nenhuma porta");
                            return;
                        }
                        else
                        {
                            // Opens at 115200 baud with 8 data bits, no parity and one stop bit;
                            // the handshake is set to none below.
                            porta = new SerialPort(nomePorta, 115200, Parity.None, 8, StopBits.One);
                            porta.Handshake = Handshake.None;
                            // Subscribed once, on this object only, so reopening does not add more
                            // handlers.
                            porta.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
                            porta.WriteTimeout = 5000;
                            porta.ReadTimeout = 1100;
                            comboPortas.Enabled = false;
                            btnFechaPorta.Text = "Fechar Porta";
                            porta.Open();

                            //Quando abre a porta, sempre solicita o serial; SolicitaConfig o pede por último
                            DisparaComando("AT$IOGP3?");
                            // Queues the output-3 query first, then the full read. SolicitaConfig
                            // sets lendoConf, so polling waits until the serial reply.
                            SolicitaConfig();
                        }
                    }
                }
                // Reached after every branch except the empty-name return. The catch below leaves
                // portasAbertas unchanged.
                portasAbertas = porta.IsOpen;
                btnLer.Enabled = porta.IsOpen;
                btnConfigurar.Enabled = porta.IsOpen;
                btnPadraoMPortal.Enabled = porta.IsOpen;
                HabilitaCamposConfigurador(portasAbertas);
            }
            catch (Exception)
            {
                // Any failure in this handler ends here, including an Open on a port already in
                // use.
                MessageBox.Show("Não foi possivel abrir a porta\nVerifique se a porta ja não está aberta em outra aplicação");
                comboPortas.Enabled = true;
                btnFechaPorta.Text = "Abrir Porta";
            }
        }

        /// <summary>
        /// Clears the hidden log and starts a full write.
        /// </summary>
        private void btnConfigurar_Click(object sender, EventArgs e)
        {
            listadebug.Items.Clear();
            EnviaConfiguracoes();
        }

        /// <summary>
        /// Builds the message-format mask that ends each reporting AT$EVENT row. A fixed set of
        /// Bits is always marked, then optional bits for the checked boxes. MarcarBits returns the
        /// updated mask, and the result is sent as decimal text.
        /// </summary>
        private string GeraMessageFormat()
        {
            int res = 0;

            res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.Limites_De_Velocidade);
            res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.RPM_Eletrica_Carro_Parado);
            res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.Posicao);

            res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.APIOPTS_Desconectado);
            res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.RPM_Eletrica);

            res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.Numero_seqüência);
            res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.Intensidade_sinal_GSM);
            res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.FERRAMENTA_SIM_Detectado);

            // The optional bits follow the three information checkboxes and the speed-limit box.
            if (msgFormat_ValidGPS.Checked)
            {
                res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.UseLastAccurateGPS);
            }

            if (msgFormat_Odometer.Checked)
            {
                res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.Odometro);
            }

            if (_excesso_velocidade_ativar.Checked)
            {
                res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.Excesso_Velocidade);
            }

            // Binary mode marks Mensagem_Binaria plus eight further bits.
            if (msgFormat_Binary.Checked)
            {
                res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.Mensagem_Binaria);

                res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.Forjam_GSM);
                res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.Envio_entradasaida);
                res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.Indentificacao_Bateria);
                res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.AIN1);

                res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.Tempo_Aberto_Jammer);
                res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.Ind_Bateria_Casas_Decimais);
                res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.Versao_Firmware);

                res = Evletec.Libs.Auxiliares.MarcarBits(res, (int)Bits.Indicador_Evento);
            }
            // Called once per row, so every row of one write gets the same mask as long as the
            // boxes do not change.
            return res.ToString();
        }

        /// <summary>
        /// Queues the full configuration and starts sending. The order matters: first factory
        /// reset, save and restart; then network and server settings, timers and event rows; then
        /// save, restart and the output query; and finally the serial query, whose reply ends the
        /// write.
        /// </summary>
        private void EnviaConfiguracoes()
        {
            // Set before validation so the polling loop stops queueing at once; it is undone if
            // validation fails.
            configurando = true;
            HabilitaCamposConfigurador(false);

            // APN, user and password are all required; otherwise nothing is queued.
            if (String.IsNullOrWhiteSpace(_apn.Text) || String.IsNullOrWhiteSpace(_usuario.Text) || String.IsNullOrWhiteSpace(_senha.Text))
            {
                MessageBox.Show("É preciso informar a APN, usuario e senha para poder enviar a configuração");
                configurando = false;
                HabilitaCamposConfigurador(portasAbertas);
                return;
            }

            DisparaComando("AT&F");
            DisparaComando("AT&W");
            DisparaComando("AT$RESET");
            DisparaComando(ConfiguraAPN(_apn.Text)); // Configura APN
            DisparaComando("AT$NETMON=10,1,0,0");// Queda de Energia
            // The combo value is the address text from servidoresCombo.
            string selecaoServidor = (string)_ServidorIpCombo.SelectedValue;
            List<string> lista = new List<string>();
            if (selecaoServidor.Contains("/"))
            {
                lista = selecaoServidor.Split('/').ToList();
                // Fewer than four addresses are padded with the first one: "a/b/c" becomes a, b,
                // c, a, and "a/b" becomes a, b, a, a.
                int ips = 4 - lista.Count();
                if (ips > 0)
                {
                    for (int i = 0; i < ips; i++)
                    {
                        lista.Add(lista.First());
                    }
                }
            }
            else
            {
                // A single address fills all four slots.
                lista.Add(selecaoServidor);
                lista.Add(selecaoServidor);
                lista.Add(selecaoServidor);
                lista.Add(selecaoServidor);
            }
            DisparaComando(ConfiguraIPs(lista[0], 1)); // Configura IP 1
            DisparaComando(ConfiguraIPs(lista[1], 2)); // Configura IP 2
            DisparaComando(ConfiguraIPs(lista[2], 3)); // Configura IP 3
            DisparaComando(ConfiguraIPs(lista[3], 4)); // Configura IP 4
            // Only _porta1 is sent; _porta2 is not used for the device.
            DisparaComando(ConfiguraPorta(_porta1.Text)); // AT$UDPAPI=,{0} Porta 1
            DisparaComando(ConfiguraUsuarioSenhaAPN(_usuario.Text, _senha.Text));
            DisparaComando(ConfiguraWakeUp());
            DisparaComando(ConfiguraACK());
            DisparaComando("AT$AREG=2"); // Registro na Rede GPRS
            DisparaComando("AT+CREG=2"); // Registro na Rede 2G e 3G
            DisparaComando("AT+CGREG=2"); // Registro na Rede GPRS
            // Reporting interval in seconds from _tempoCom; if the placeholder is selected, -1 is
            // sent.
            DisparaComando(ConfiguraTempo(2, (int)_tempoCom.SelectedValue));

            // Ignição Ligada
            DisparaComando("AT$EVENT=71,1,13,1,1");
            // Ignição Desligada
            DisparaComando("AT$EVENT=71,2,7,1,1");
            // Ignição Não Desligando - Ignição Ligada
            DisparaComando("AT$EVENT=71,3,41,1," + GeraMessageFormat());

            // Ignição Desligada
            DisparaComando("AT$EVENT=78,1,13,1,1");
            // Ignição On
            DisparaComando("AT$EVENT=78,2,7,0,0");
            // Forjam 
            DisparaComando("AT$EVENT=78,1,26,0,0");
            // Ignição Não Ligando - Ignição Desligada
            DisparaComando("AT$EVENT=78,3,41,1," + GeraMessageFormat());

            // Temporizador de Espera do Sleep
            DisparaComando(ConfiguraTempo(5, (int)_tempoEmSleep.SelectedValue)); // Valor 60 sugerido pela Sky

            // Ignição Ligada
            DisparaComando("AT$EVENT=77,1,66,1,1");
            // Ignição On
            DisparaComando("AT$EVENT=77,2,7,0,0");
            //Ignição 
            DisparaComando("AT$EVENT=77,1,26,1,1");
            // Posição em Sleep
            DisparaComando("AT$EVENT=77,3,41,18," + GeraMessageFormat());

            // Forjam
            DisparaComando("AT$EVENT=87,0,26,1,1");
            // Jammer Desconectado
            DisparaComando("AT$EVENT=87,3,41,5," + GeraMessageFormat());

            // gera evento de modo sleep também
            if (_isDebug.Checked)
            {
                // In debug mode each reporting row is repeated with 60 in place of 41 in its third
                // field, as in the rows below.
                DisparaComando("AT$EVENT=87,3,60,5," + GeraMessageFormat());
            }

            if (_isDebug.Checked)
            {
                // Debug timer 3 gets a tenth of the reporting interval through integer division:
                // 120 gives 12, and the -1 placeholder gives 0.
                DisparaComando(ConfiguraTempo(3, (int)_tempoCom.SelectedValue / 10));
                // Ignição Ligada
                DisparaComando("AT$EVENT=91,1,14,1,1");
                // Ignição On
                DisparaComando("AT$EVENT=91,2,7,1,1");
                // Posição - Enviando Posição Periódica
                DisparaComando("AT$EVENT=91,3,60,1," + GeraMessageFormat());

                // Ignição Desligada
                DisparaComando("AT$EVENT=93,1,14,1,1");
                // Ignição On
                DisparaComando("AT$EVENT=93,2,7,0,0");
                // Forjam 
                DisparaComando("AT$EVENT=93,1,26,0,0");
                // Tempo da Posição Periodica
                DisparaComando("AT$EVENT=93,3,60,1," + GeraMessageFormat());

                // Timer 6 is fixed at 10 seconds.
                DisparaComando(ConfiguraTempo(6, 10));
                // Ignição Ligada
                DisparaComando("AT$EVENT=92,1,67,1,1");
                // Ignição On
                DisparaComando("AT$EVENT=92,2,7,0,0");
                //Ignição 
                DisparaComando("AT$EVENT=92,1,26,1,1");
                // Posição em Sleep
                DisparaComando("AT$EVENT=92,3,60,18," + GeraMessageFormat());
            }

            // Configuração do Evento de bloqueio
            DisparaComando(ConfiguraBloqueio(_nivelBloqueio.Checked));

            //Sensores de Entradas Digitais
            DisparaComando("AT$EVENT=72,0,0,0,0");
            // Input rows carry the chosen event code in their fourth field, the field the
            // event-table parser reads back.
            DisparaComando(String.Format("AT$EVENT=72,3,41,{0},4350", (int)_sensor1.SelectedValue));
            if (_isDebug.Checked)
            {
                DisparaComando(String.Format("AT$EVENT=72,3,60,{0},4350", (int)_sensor1.SelectedValue));
            }
            DisparaComando("AT$EVENT=73,0,1,0,0");
            DisparaComando(String.Format("AT$EVENT=73,3,41,{0},4350", (int)_sensor2.SelectedValue));
            if (_isDebug.Checked)
            {
                DisparaComando(String.Format("AT$EVENT=73,3,60,{0},4350", (int)_sensor2.SelectedValue));
            }

            //Ignição On
            DisparaComando("AT$EVENT=74,0,7,1,1");
            DisparaComando("AT$EVENT=74,3,41,2," + GeraMessageFormat());
            if (_isDebug.Checked)
            {
                DisparaComando("AT$EVENT=74,3,60,2," + GeraMessageFormat());
            }

            //Ignição Off
            DisparaComando("AT$EVENT=75,0,7,0,0");
            DisparaComando("AT$EVENT=75,3,41,3," + GeraMessageFormat());
            if (_isDebug.Checked)
            {
                DisparaComando("AT$EVENT=75,3,60,3," + GeraMessageFormat());
            }

            //Sleep
            DisparaComando(ConfiguraPowerSave((int)_tempoAteSleep.SelectedValue));
            // Sleep
            DisparaComando("AT$EVENT=84,0,26,0,1");
            DisparaComando("AT$EVENT=84,3,41,5," + GeraMessageFormat());
            if (_isDebug.Checked)
            {
                DisparaComando("AT$EVENT=84,3,60,5," + GeraMessageFormat());
            }

            DisparaComando("AT$EVENT=76,0,27,0,0");
            DisparaComando("AT$EVENT=76,2,7,1,1");
            DisparaComando("AT$EVENT=76,3,41,686," + GeraMessageFormat());
            if (_isDebug.Checked)
            {
                DisparaComando("AT$EVENT=76,3,60,686," + GeraMessageFormat());
            }

            // Antena Desconectada
            DisparaComando("AT$EVENT=80,0,71,2,2");
            DisparaComando("AT$EVENT=80,3,41,21," + GeraMessageFormat());
            if (_isDebug.Checked)
            {
                DisparaComando("AT$EVENT=80,3,60,21," + GeraMessageFormat());
            }

            // Antena Conectada 
            DisparaComando("AT$EVENT=79,0,71,1,1");
            DisparaComando("AT$EVENT=79,3,41,20," + GeraMessageFormat());
            if (_isDebug.Checked)
            {
                DisparaComando("AT$EVENT=79,3,60,20," + GeraMessageFormat());
            }

            //Config Excesso Velocidade
            if (_excesso_velocidade_ativar.Checked)
            {
                // Speed-limit rows are queued only when the option is enabled. The same km/h to
                // knots truncation applies both to AT$GPSOSI and to the threshold of group 85.
                DisparaComando(ConfiguraExcessoVelocidade(Evletec.Libs.Auxiliares.ToInt(_velocidade.Text), (int)_tempoExcessoVelocidade.SelectedValue));

                // With 80 km/h, this threshold row is AT$EVENT=85,0,17,43,250.
                DisparaComando(String.Format("AT$EVENT=85,0,17,{0},250", (int)(Evletec.Libs.Auxiliares.ToInt(_velocidade.Text) * 0.539956803456)));
                DisparaComando("AT$EVENT=85,3,41,9046," + GeraMessageFormat());
                if (_isDebug.Checked)
                {
                    DisparaComando("AT$EVENT=85,3,60,9046," + GeraMessageFormat());
                }

                DisparaComando("AT$EVENT=81,1,72,1,1");
                DisparaComando("AT$EVENT=81,3,41,9046," + GeraMessageFormat());
                if (_isDebug.Checked)
                {
                    DisparaComando("AT$EVENT=81,3,60,9046," + GeraMessageFormat());
                }

                DisparaComando("AT$EVENT=82,1,72,0,0");
                DisparaComando("AT$EVENT=82,3,41,847," + GeraMessageFormat()); //retorno de velocidade permitida
                if (_isDebug.Checked)
                {
                    DisparaComando("AT$EVENT=82,3,60,847," + GeraMessageFormat());
                }


            }

            // Jammer rows are queued only when the box is checked. Group 83 is what the
            // event-table parser looks for to check the box on a read.
            if (_jammer.Checked)
            {
                DisparaComando("AT$EVENT=83,1,111,1,1");
                DisparaComando("AT$EVENT=83,3,41,23," + GeraMessageFormat());
                if (_isDebug.Checked)
                {
                    DisparaComando("AT$EVENT=83,3,60,23," + GeraMessageFormat());
                }
            }

            //Hibrid Mode
            DisparaComando("AT$EVENT=84,3,70,123,456");

            //Inicializa envios em gprs
            DisparaComando("AT$APIOPT=1,0,0");
            // Saves and restarts after all settings, then reads back the output state and the
            // serial.
            DisparaComando("AT&W");
            DisparaComando("AT$RESET");
            DisparaComando("AT$IOGP3?");
            // Must stay last: its reply clears configurando and re-enables the form, and an empty
            // serial in it triggers the failure log.
            DisparaComando("AT$MDMID?");

            // Snapshot of everything still queued, taken under the queue lock and kept for the
            // failure log.
            lock (comandosPendentes) comandosErro.AddRange(comandosPendentes);
            // Starts the chain; each OK reply sends the next command.
            EnviaComando();
        }

        /// <summary>
        /// Enables or disables the configuration controls together. Each call also resets the
        /// hidden IP and port boxes to their defaults and keeps them disabled, so values read into
        /// them are overwritten.
        /// </summary>
        private void HabilitaCamposConfigurador(bool habilitado)
        {
            btnFechaPorta.Enabled = habilitado;
            btnLer.Enabled = habilitado;
            btnConfigurar.Enabled = habilitado;
            btnPadraoMPortal.Enabled = habilitado;
            _apn.Enabled = habilitado;
            _usuario.Enabled = habilitado;
            _senha.Enabled = habilitado;
            _ip1.Text = "203.0.113.10"; _ip2.Text = "203.0.113.10";
            _porta1.Text = "6502"; _porta2.Text = "6502";
            _ip1.Enabled = false;
            _ip2.Enabled = false;
            _porta1.Enabled = false; _porta2.Enabled = false;
            _ServidorIpCombo.Enabled = habilitado;
            _tempoCom.Enabled = habilitado; _tempoAteSleep.Enabled = habilitado;
            _velocidade.Enabled = habilitado; _tempoExcessoVelocidade.Enabled = habilitado;
            _excesso_velocidade_ativar.Enabled = habilitado;
            _nivelBloqueio.Enabled = habilitado;
            _sensor1.Enabled = habilitado;
            _sensor2.Enabled = habilitado;
            _jammer.Enabled = habilitado;
            _isDebug.Enabled = habilitado;
            _tempoEmSleep.Enabled = habilitado;

            msgFormat_ValidGPS.Enabled = habilitado;
            msgFormat_Binary.Enabled = habilitado;
            msgFormat_Odometer.Enabled = habilitado;
        }

        /// <summary>
        /// Reads the device configuration into the form.
        /// </summary>
        private void btnLer_Click(object sender, EventArgs e)
        {
            SolicitaConfig();
        }

        /// <summary>
        /// Queues the read commands and starts sending. lendoConf pauses polling and lets the reply
        /// parser copy values into the editable fields until the final serial reply clears it.
        /// </summary>
        private void SolicitaConfig()
        {
            listadebug.Items.Clear();

            _lblMensagemConfigurando.Text = "Executando Leitura da Configuração";
            lendoConf = true;
            DisparaComando(SolicitaAPN());
            DisparaComando(SolicitaIPs()); // Le IPs
            DisparaComando(SolicitaPorta()); // Le Portas
            DisparaComando(SolicitaUsuarioSenhaAPN());
            DisparaComando(SolicitaTempo(2)); // Le os Tempos
            DisparaComando(SolicitaTempo(3)); // Le os Tempos
            DisparaComando(SolicitaTempo(5)); // Le os Tempos
            DisparaComando(SolicitaPowerSave()); // Le o Tempo que irá modo Sleep
            DisparaComando(SolicitaExcessoVelocidade()); // Le a Velocidade de Excesso de Velocidade
            DisparaComando(SolicitaEventos()); // Le os Eventos
            // The APN and credentials are queried a second time near the end of the read.
            DisparaComando(SolicitaAPN());
            DisparaComando(SolicitaUsuarioSenhaAPN());
            // Queued last, so its reply marks the end of the read.
            DisparaComando("AT$MDMID?");
            EnviaComando();
        }

        /// <summary>
        /// Sets preset values and runs a full write with them.
        /// </summary>
        private void btnPadraoMPortal_Click(object sender, EventArgs e)
        {
            listadebug.Items.Clear();
            _ip1.Text = "203.0.113.10";
            _ip2.Text = _ip1.Text;
            _porta1.Text = "6502";
            _porta2.Text = "6502";

            // 120 and 180 select "2 minutos" and "3 minutos"; 6 and 864 select the panic button
            // and configurable sensor 2.
            _tempoCom.SelectedValue = 120;
            _tempoAteSleep.SelectedValue = 180;
            _sensor1.SelectedValue = 6;
            _sensor2.SelectedValue = 864;

            //Configura Tudo.
            EnviaConfiguracoes();
        }

        /// <summary>
        /// Toggles output 3 based on atuador1. The state query is queued first, then the opposite
        /// level. atuador1 is flipped at once, and later $IOGP3 replies can set it again.
        /// </summary>
        private void _btnAtuador1_Click(object sender, EventArgs e)
        {
            DisparaComando("AT$IOGP3?");
            //Desabilita o atuador 1
            if (atuador1)
            {
                DisparaComando("AT$IOGP3=0");
                atuador1 = false;
            }
            //Habilita o atuador 1
            else
            {
                DisparaComando("AT$IOGP3=1");
                atuador1 = true;
            }

            EnviaComando();
        }
    }
}
