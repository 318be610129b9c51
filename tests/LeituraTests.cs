/*
 * Tests the read path. Ler queues the query batch and sets lendoConf, each reply fills its
 * matching input, and the $MDMID reply ends the read. Other tests pin which replies are ignored
 * outside a read or outside the $EVENT list, and how serials are cut. They also cover how OK
 * replies pace sending, how a reply split across two arrivals is joined, how an unknown timer
 * enters its list as Manual, and how opening a port fails.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Evletec.Configuradores.TT8750.Telas;
using Xunit;
using static Evletec.Configuradores.TT8750.Tests.Formulario;

namespace Evletec.Configuradores.TT8750.Tests
{
    public class LeituraTests
    {
        /// <summary>
        /// The selected value of a list, compared with the numbers the replies carry.
        /// </summary>
        static object Valor(Inicial form, string lista)
        {
            return Campo<ComboBox>(form, lista).SelectedValue;
        }

        [Fact]
        public void Ler_enfileira_as_consultas_e_as_respostas_preenchem_a_tela()
        {
            using (var form = new Inicial())
            {
                Clica(form, "btnLer_Click");
                // Thirteen queries: AT+CGDCONT? and AT%CGPCO? appear twice, before and after
                // AT$EVENT?.
                Assert.Equal(new[] { "AT+CGDCONT?", "AT$FRIEND?", "AT$UDPAPI?", "AT%CGPCO?", "AT$EVTIM2?", "AT$EVTIM3?", "AT$EVTIM5?",
                    "AT$PWRSAV?", "AT$GPSOSI?", "AT$EVENT?", "AT+CGDCONT?", "AT%CGPCO?", "AT$MDMID?" }, Pendentes(form));
                Assert.True(Campo<bool>(form, "lendoConf"));
                Assert.Equal("Executando Leitura da Configuração", Texto(form, "_lblMensagemConfigurando"));

                Recebe(form, "+CGDCONT: 1,\"IP\",\"apn.exemplo\"\r\n\r\nOK\r\n");
                // Padding spaces inside the quoted addresses are trimmed for the inputs, unlike
                // the Debug labels.
                Recebe(form, "$FRIEND: 01, 1, \"203.0.113.13   \"\r\n$FRIEND: 02, 1, \"203.0.113.14   \"\r\n" +
                    "$FRIEND: 03, 1, \"203.0.113.13   \"\r\n$FRIEND: 04, 1, \"203.0.113.13   \"\r\n\r\nOK\r\n");
                Recebe(form, "$UDPAPI: ,6503\r\n\r\nOK\r\n");
                // User and password come as one quoted field, split at the comma.
                Recebe(form, "%CGPCO: 1,\"usuario,segredo\",0\r\n\r\nOK\r\n");
                Recebe(form, "$EVTIM2: 120\r\n\r\nOK\r\n");
                Recebe(form, "$EVTIM3: 12\r\n\r\nOK\r\n");
                Recebe(form, "$EVTIM5: 600\r\n\r\nOK\r\n");
                // The middle number of $PWRSAV, 180, selects _tempoAteSleep.
                Recebe(form, "$PWRSAV: 1,180,0\r\n\r\nOK\r\n");
                Recebe(form, "$GPSOSI: 53,10,1\r\n\r\nOK\r\n");
                Recebe(form, "$EVENT: \r\n72B 3 41 5055 4350\r\n73B 3 41 862 4350\r\n71C 3 22 0 0\r\n83B 3 41 23 4350\r\n\r\nOK\r\n");
                // Serial 0000004567890 shows from its seventh character, 4567890, and this reply
                // clears lendoConf.
                Recebe(form, "$MDMID: \"0000004567890\"\r\n\r\nOK\r\n");

                Assert.Equal("apn.exemplo", Texto(form, "_apn"));
                Assert.Equal("203.0.113.13", Texto(form, "_ip1").Trim());
                Assert.Equal("203.0.113.14", Texto(form, "_ip2").Trim());
                // The single $UDPAPI port fills both port boxes.
                Assert.Equal("6503", Texto(form, "_porta1"));
                Assert.Equal("6503", Texto(form, "_porta2"));
                Assert.Equal("usuario", Texto(form, "_usuario"));
                Assert.Equal("segredo", Texto(form, "_senha"));
                Assert.Equal(120, Valor(form, "_tempoCom"));
                Assert.Equal(600, Valor(form, "_tempoEmSleep"));
                Assert.Equal(180, Valor(form, "_tempoAteSleep"));
                Assert.Equal("98", Texto(form, "_velocidade"));
                Assert.True(Campo<CheckBox>(form, "_excesso_velocidade_ativar").Checked);
                Assert.Equal(10, Valor(form, "_tempoExcessoVelocidade"));
                Assert.Equal(5055, Valor(form, "_sensor1"));
                Assert.Equal(862, Valor(form, "_sensor2"));
                Assert.True(Campo<CheckBox>(form, "_nivelBloqueio").Checked);
                Assert.True(Campo<CheckBox>(form, "_jammer").Checked);
                Assert.Equal("4567890", Texto(form, "_serialAparelho"));
                Assert.False(Campo<bool>(form, "lendoConf"));
            }
        }

        [Fact]
        public void Fora_da_leitura_so_os_rotulos_do_Debug_mudam()
        {
            using (var form = new Inicial())
            {
                Recebe(form, "+CGDCONT: 1,\"IP\",\"outra.apn\"\r\n%CGPCO: 1,\"u2,s2\",0\r\n$FRIEND: 01, 1, \"203.0.113.99   \"\r\n$UDPAPI: ,7000");

                Assert.Equal("", Texto(form, "_apn"));
                Assert.Equal("", Texto(form, "_usuario"));
                Assert.Equal("", Texto(form, "_senha"));
                Assert.Equal("203.0.113.10", Texto(form, "_ip1"));
                Assert.Equal("6502", Texto(form, "_porta1"));
                Assert.Equal("APN: outra.apn", Texto(form, "_apnDebug"));
                Assert.Equal("Usuario: u2", Texto(form, "_usuarioDebug"));
                Assert.Equal("Senha: s2", Texto(form, "_senhaDebug"));
                Assert.Equal("IP 1: 203.0.113.99   ", Texto(form, "_ip1_servidor"));
            }
        }

        [Fact]
        public void Lista_de_eventos_so_vale_entre_o_cabecalho_e_o_OK_e_com_mascara_4350()
        {
            using (var form = new Inicial())
            {
                // Without the $EVENT header before it the line is ignored, so sensor1 keeps its
                // default 6.
                Recebe(form, "72B 3 41 5055 4350");
                Assert.Equal(6, Valor(form, "_sensor1"));

                // Inside the list, 72B carries mask 4607 = 4350 + 257, so it is rejected and
                // sensor1 stays at 6. 73B with 4350 is taken.
                Recebe(form, "$EVENT: \r\n72B 3 41 5055 4607\r\n73B 3 41 862 4350\r\n71B 3 14 0 0\r\n85B 3 41 9046 4350\r\n\r\nOK\r\n");
                Assert.Equal(6, Valor(form, "_sensor1"));
                Assert.Equal(862, Valor(form, "_sensor2"));
                Assert.False(Campo<CheckBox>(form, "_nivelBloqueio").Checked);
                Assert.True(Campo<CheckBox>(form, "_excesso_velocidade_ativar").Checked);

                // After OK the list is closed, so a stray 73B line leaves sensor2 unchanged.
                Recebe(form, "73B 3 41 866 4350");
                Assert.Equal(862, Valor(form, "_sensor2"));
            }
        }

        [Fact]
        public void Serial_curto_aparece_inteiro_e_longo_a_partir_do_setimo_caractere()
        {
            using (var form = new Inicial())
            {
                // A nine-character serial shows whole. The thirteen-character one is cut from its
                // seventh character, 0012345, which shows as 12345, so leading zeros drop.
                Recebe(form, "$MDMID: \"123456789\"\r\n\r\nOK\r\n");
                Assert.Equal("123456789", Texto(form, "_serialAparelho"));

                Recebe(form, "$MDMID: \"ABCDEF0012345\"\r\n\r\nOK\r\n");
                Assert.Equal("12345", Texto(form, "_serialAparelho"));
            }
        }

        [Fact]
        public void Respostas_OK_seguidas_enviam_cada_comando_do_lote_uma_vez()
        {
            using (var form = new Inicial())
            {
                // Showing the form creates its window handle, which Control.Invoke needs to run UI
                // updates.
                form.Show();
                // Rastreador.Conecta links a device to the window; its Escritos lists the commands
                // the window wrote.
                var rastreador = Rastreador.Conecta(form);
                Clica(form, "btnLer_Click");
                // The click sends the first query and each OK sends one more. Four OKs should give
                // five writes and leave eight of thirteen queued, not more.
                for (int i = 0; i < 4; i++)
                    Recebe(form, "OK");

                // Polls for up to 5 s, with DoEvents running queued UI work, until five writes
                // exist and at most eight remain.
                var fim = DateTime.Now.AddSeconds(5);
                while ((rastreador.Escritos.Count < 5 || Pendentes(form).Count > 8) && DateTime.Now < fim)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.Equal(new[] { "AT+CGDCONT?", "AT$FRIEND?", "AT$UDPAPI?", "AT%CGPCO?", "AT$EVTIM2?" }, rastreador.Escritos);
                Assert.Equal(new[] { "AT$EVTIM3?", "AT$EVTIM5?", "AT$PWRSAV?", "AT$GPSOSI?", "AT$EVENT?", "AT+CGDCONT?", "AT%CGPCO?", "AT$MDMID?" },
                    Pendentes(form));
            }
        }

        [Fact]
        public void Resposta_que_chega_em_partes_e_lida_inteira()
        {
            using (var form = new Inicial())
            {
                form.Show();
                var rastreador = Rastreador.Conecta(form);
                // The first half of the reply is waiting when the handler starts on a worker task.
                // The rest arrives 100 ms later, and the serial must still come out whole as
                // 123456789.
                rastreador.Envia("$MDMID: \"1234");
                var leitura = Task.Run(() => Chama(form, "sp_DataReceived", null, null));
                Thread.Sleep(100);
                rastreador.Envia("56789\"\r\n\r\nOK\r\n");

                // Waits for the handler, then DoEvents lets the UI update it queued reach the
                // label.
                leitura.Wait();
                Application.DoEvents();
                Assert.Equal("123456789", Texto(form, "_serialAparelho"));
            }
        }

        [Fact]
        public void Tempo_fora_da_tabela_entra_como_Manual_na_lista_lida()
        {
            using (var form = new Inicial())
            {
                // 700 isn't among _tempoEmSleep's twelve entries, so a thirteenth item,
                // Manual/700, is added and can be selected. _tempoCom keeps its eleven.
                Recebe(form, "$EVTIM5: 700\r\n\r\nOK\r\n");

                var combo = Campo<ComboBox>(form, "_tempoEmSleep");
                var sleep = combo.Items.Cast<object>().ToList();
                Assert.Equal(13, sleep.Count);
                Assert.Equal(new KeyValuePair<string, int>("Manual", 700), sleep.Last());
                combo.SelectedIndex = 12;
                Assert.Equal(700, combo.SelectedValue);
                Assert.Equal(11, Campo<ComboBox>(form, "_tempoCom").Items.Count);
            }
        }

        [Fact]
        public void Abrir_Porta_sem_porta_escolhida_ou_que_nao_abre()
        {
            using (var form = new Inicial())
            {
                var portas = Campo<ComboBox>(form, "comboPortas");
                // btnFechaPorta_Click also opens the port. With nothing selected it only warns,
                // and no SerialPort is created.
                portas.SelectedIndex = -1;
                Assert.Null(portas.SelectedItem);
                Assert.Equal(new[] { "Não é possivel abrir a porta pois não foi selecionada nenhuma porta" },
                    Mensagens(() => Clica(form, "btnFechaPorta_Click")));
                Assert.Null(Campo<SerialPort>(form, "porta"));

                // A port name that can't be opened. The SerialPort is still created with 115200
                // baud, 8 data bits, no parity, one stop bit and no handshake. The button keeps
                // its Abrir Porta text, the list stays enabled, the open flag stays false and Ler
                // stays disabled.
                portas.SelectedIndex = portas.Items.Add("/dev/ttyPortaInexistente");
                Assert.Equal("/dev/ttyPortaInexistente", portas.SelectedItem);
                Assert.Equal(new[] { "Não foi possivel abrir a porta\nVerifique se a porta ja não está aberta em outra aplicação" },
                    Mensagens(() => Clica(form, "btnFechaPorta_Click")));

                var porta = Campo<SerialPort>(form, "porta");
                Assert.Equal(new object[] { 115200, 8, Parity.None, StopBits.One, Handshake.None },
                    new object[] { porta.BaudRate, porta.DataBits, porta.Parity, porta.StopBits, porta.Handshake });
                Assert.Equal("Abrir Porta", Texto(form, "btnFechaPorta"));
                Assert.True(portas.Enabled);
                Assert.False(Campo<bool>(form, "portasAbertas"));
                Assert.False(Campo<Button>(form, "btnLer").Enabled);
            }
        }
    }
}
