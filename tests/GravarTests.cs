/*
 * Tests the write path. Clicking Configurar, or the preset button, checks APN, user and password
 * and queues the full AT batch in a fixed order. It also keeps a copy of the batch for error
 * reporting, locks the screen and logs the commands with the password masked. Other tests pin how
 * the message-format mask is built, what debug mode adds and how the final serial reply unlocks
 * the screen. Every window comes from FormPreenchido or a bare Inicial and is disposed at the end.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Evletec.Configuradores.TT8750.Telas;
using Xunit;
using static Evletec.Configuradores.TT8750.Tests.Formulario;

namespace Evletec.Configuradores.TT8750.Tests
{
    public class GravarTests
    {
        /// <summary>
        /// Fills the three fields a write requires; the password is later searched for in the logs
        /// to prove it was masked.
        /// </summary>
        static Inicial FormPreenchido()
        {
            var form = new Inicial();
            Campo<TextBox>(form, "_apn").Text = "apn.exemplo";
            Campo<TextBox>(form, "_usuario").Text = "usuario";
            Campo<TextBox>(form, "_senha").Text = "segredo123";
            return form;
        }

        /// <summary>
        /// GeraMessageFormat returns the mask as text. Most event actions in the batch embed it,
        /// while events 72 and 73 carry the fixed 4350.
        /// </summary>
        static string Mascara(Inicial form)
        {
            return (string)Chama(form, "GeraMessageFormat");
        }

        static void Marca(Inicial form, string caixa, bool marcada)
        {
            Campo<CheckBox>(form, caixa).Checked = marcada;
        }

        [Fact]
        public void Gravar_enfileira_o_lote_na_ordem_do_codigo_e_trava_a_tela()
        {
            using (var form = FormPreenchido())
            {
                // Two addresses joined by / fill $FRIEND slots 1 and 2, and slots 3 and 4 repeat
                // the first address.
                Campo<ComboBox>(form, "_ServidorIpCombo").SelectedValue = "203.0.113.13/203.0.113.14";
                Campo<ComboBox>(form, "_tempoCom").SelectedValue = 60;
                Campo<ComboBox>(form, "_tempoAteSleep").SelectedValue = 300;
                Campo<ComboBox>(form, "_tempoEmSleep").SelectedValue = 600;
                Campo<ComboBox>(form, "_tempoExcessoVelocidade").SelectedValue = 10;
                Marca(form, "_excesso_velocidade_ativar", true);
                Campo<TextBox>(form, "_velocidade").Text = "100";
                Marca(form, "_jammer", true);
                // Log text from before the click, so only lines this test adds are checked.
                string log = Log("Padrao");

                Clica(form, "btnConfigurar_Click");

                string m = Mascara(form);
                // Expected batch traced from the settings above: _tempoCom 60 gives $EVTIM2=60,
                // _tempoEmSleep 600 gives $EVTIM5=600, and _tempoAteSleep 300 gives
                // $PWRSAV=1,300,0. The default sensors 6 and 864 go into events 72 and 73. It
                // starts with factory reset, save and reset, and ends with save, reset and
                // $MDMID?, whose reply finishes the write.
                var esperado = new List<string>
                {
                    "AT&F", "AT&W", "AT$RESET", "AT+CGDCONT=1,\"IP\",\"apn.exemplo\"", "AT$NETMON=10,1,0,0",
                    "AT$FRIEND=1,1,\"203.0.113.13\"", "AT$FRIEND=2,1,\"203.0.113.14\"",
                    "AT$FRIEND=3,1,\"203.0.113.13\"", "AT$FRIEND=4,1,\"203.0.113.13\"",
                    "AT$UDPAPI=,6502", "AT%CGPCO=1,\"usuario,segredo123\",0", "AT$WAKEUP=0,5", "AT$ACKTM=10,5,1",
                    "AT$AREG=2", "AT+CREG=2", "AT+CGREG=2", "AT$EVTIM2=60",
                    "AT$EVENT=71,1,13,1,1", "AT$EVENT=71,2,7,1,1", "AT$EVENT=71,3,41,1," + m,
                    "AT$EVENT=78,1,13,1,1", "AT$EVENT=78,2,7,0,0", "AT$EVENT=78,1,26,0,0", "AT$EVENT=78,3,41,1," + m,
                    "AT$EVTIM5=600",
                    "AT$EVENT=77,1,66,1,1", "AT$EVENT=77,2,7,0,0", "AT$EVENT=77,1,26,1,1", "AT$EVENT=77,3,41,18," + m,
                    "AT$EVENT=87,0,26,1,1", "AT$EVENT=87,3,41,5," + m,
                    "AT$EVENT=71,3,14,0,0",
                    "AT$EVENT=72,0,0,0,0", "AT$EVENT=72,3,41,6,4350", "AT$EVENT=73,0,1,0,0", "AT$EVENT=73,3,41,864,4350",
                    "AT$EVENT=74,0,7,1,1", "AT$EVENT=74,3,41,2," + m, "AT$EVENT=75,0,7,0,0", "AT$EVENT=75,3,41,3," + m,
                    "AT$PWRSAV=1,300,0", "AT$EVENT=84,0,26,0,1", "AT$EVENT=84,3,41,5," + m,
                    "AT$EVENT=76,0,27,0,0", "AT$EVENT=76,2,7,1,1", "AT$EVENT=76,3,41,686," + m,
                    "AT$EVENT=80,0,71,2,2", "AT$EVENT=80,3,41,21," + m, "AT$EVENT=79,0,71,1,1", "AT$EVENT=79,3,41,20," + m,
                    "AT$GPSOSI=53,10,1", "AT$EVENT=85,0,17,53,250", "AT$EVENT=85,3,41,9046," + m,
                    "AT$EVENT=81,1,72,1,1", "AT$EVENT=81,3,41,9046," + m, "AT$EVENT=82,1,72,0,0", "AT$EVENT=82,3,41,847," + m,
                    "AT$EVENT=83,1,111,1,1", "AT$EVENT=83,3,41,23," + m,
                    "AT$EVENT=84,3,70,123,456", "AT$APIOPT=1,0,0", "AT&W", "AT$RESET", "AT$IOGP3?", "AT$MDMID?"
                };
                // The error copy must hold the same batch. It is compared after TrimEnd because
                // its entries may keep trailing whitespace.
                Assert.Equal(esperado, Pendentes(form));
                Assert.Equal(esperado, Campo<List<string>>(form, "comandosErro").Select(c => c.TrimEnd()));
                // The lock set by the click holds until the serial reply that ends the batch.
                Assert.True(Campo<bool>(form, "configurando"));
                Assert.False(Campo<Button>(form, "btnConfigurar").Enabled);
                Assert.False(Campo<TextBox>(form, "_apn").Enabled);

                // Every queued command is logged, the APN password masked.
                string novas = Log("Padrao").Substring(log.Length);
                // The masked form hides user and password together inside the quotes.
                Assert.Contains("AT$EVENT=84,3,70,123,456", novas);
                Assert.Contains("AT%CGPCO=1,\"***\",0", novas);
                Assert.DoesNotContain("segredo123", novas);
            }
        }

        [Fact]
        public void Padrao_MPortal_aplica_tempos_e_sensores_e_grava()
        {
            using (var form = FormPreenchido())
            {
                Campo<ComboBox>(form, "_tempoCom").SelectedValue = 60;
                Campo<ComboBox>(form, "_tempoAteSleep").SelectedValue = 600;
                Campo<ComboBox>(form, "_sensor1").SelectedValue = 5055;
                Campo<ComboBox>(form, "_sensor2").SelectedValue = 862;

                // The preset replaces these choices with its own values, as the checks below show.
                Clica(form, "btnPadraoMPortal_Click");

                var lote = Pendentes(form);
                Assert.Equal("AT&F", lote.First());
                Assert.Equal("AT$MDMID?", lote.Last());
                // The chosen 60 becomes $EVTIM2=120 and the chosen 600 becomes $PWRSAV=1,180,0.
                // Sensors 5055 and 862 give way to 6 and 864 in events 72 and 73.
                Assert.Contains("AT$EVTIM2=120", lote);
                Assert.Contains("AT$PWRSAV=1,180,0", lote);
                Assert.Contains("AT$EVENT=72,3,41,6,4350", lote);
                Assert.Contains("AT$EVENT=73,3,41,864,4350", lote);
                Assert.True(Campo<bool>(form, "configurando"));
            }
        }

        [Fact]
        public void Servidor_de_um_endereco_preenche_os_quatro()
        {
            using (var form = FormPreenchido())
            {
                // One address without / fills all four slots.
                Campo<ComboBox>(form, "_ServidorIpCombo").SelectedValue = "203.0.113.15";
                Clica(form, "btnConfigurar_Click");
                Assert.Equal(new[] { 1, 2, 3, 4 }.Select(n => "AT$FRIEND=" + n + ",1,\"203.0.113.15\""),
                    Pendentes(form).Where(c => c.StartsWith("AT$FRIEND=")));
            }
        }

        [Fact]
        public void Mascara_tem_4350_fixos_e_cada_opcao_soma_bits_proprios()
        {
            using (var form = new Inicial())
            {
                var opcoes = new Dictionary<string, int>
                {
                    { "msgFormat_ValidGPS", 1 }, { "msgFormat_Odometer", 1 }, { "_excesso_velocidade_ativar", 1 }, { "msgFormat_Binary", 9 }
                };
                foreach (var caixa in opcoes.Keys)
                {
                    Marca(form, caixa, false);
                }
                // With all four options off only the fixed bits remain: bits 1 to 7 give 254 and
                // bit 12 gives 4096, total 4350.
                Assert.Equal("4350", Mascara(form));

                int somados = 0;
                foreach (var opcao in opcoes)
                {
                    Marca(form, opcao.Key, true);
                    // XOR with 4350 leaves the option's own bits; for example, a mask of 4606
                    // would give 256, one bit. The asserts then check that these bits miss the
                    // fixed ones and every earlier option, and count them against the table.
                    int extras = int.Parse(Mascara(form)) ^ 4350;
                    Marca(form, opcao.Key, false);
                    Assert.Equal(0, extras & 4350);
                    Assert.Equal(0, extras & somados);
                    Assert.Equal(opcao.Value, System.Convert.ToString(extras, 2).Count(c => c == '1'));
                    // Collects the bits used so far, so each later option has to use new ones.
                    somados |= extras;
                }
            }
        }

        [Fact]
        public void Debug_Mode_acrescenta_as_acoes_60_e_os_temporizadores()
        {
            List<string> normal, debug;
            string m;
            using (var form = FormPreenchido())
            {
                // Both windows get the same settings, so _isDebug is the only difference. With
                // _tempoCom 120 the debug extras include $EVTIM3=12.
                Campo<ComboBox>(form, "_tempoCom").SelectedValue = 120;
                Clica(form, "btnConfigurar_Click");
                normal = Pendentes(form);
            }
            using (var form = FormPreenchido())
            {
                Campo<ComboBox>(form, "_tempoCom").SelectedValue = 120;
                Marca(form, "_isDebug", true);
                Clica(form, "btnConfigurar_Click");
                debug = Pendentes(form);
                m = Mascara(form);
            }
            // Debug-only commands, in batch order. They are copies of the normal report actions
            // with 60 instead of 41 as the third field, plus events 91 to 93 and timers 3 and 6.
            Assert.Equal(new[]
            {
                "AT$EVENT=87,3,60,5," + m, "AT$EVTIM3=12",
                "AT$EVENT=91,1,14,1,1", "AT$EVENT=91,2,7,1,1", "AT$EVENT=91,3,60,1," + m,
                "AT$EVENT=93,1,14,1,1", "AT$EVENT=93,2,7,0,0", "AT$EVENT=93,1,26,0,0", "AT$EVENT=93,3,60,1," + m,
                "AT$EVTIM6=10", "AT$EVENT=92,1,67,1,1", "AT$EVENT=92,2,7,0,0", "AT$EVENT=92,1,26,1,1", "AT$EVENT=92,3,60,18," + m,
                "AT$EVENT=72,3,60,6,4350", "AT$EVENT=73,3,60,864,4350", "AT$EVENT=74,3,60,2," + m, "AT$EVENT=75,3,60,3," + m,
                "AT$EVENT=84,3,60,5," + m, "AT$EVENT=76,3,60,686," + m, "AT$EVENT=80,3,60,21," + m, "AT$EVENT=79,3,60,20," + m
            }, debug.Where(c => !normal.Contains(c)));
            // The count check shows the 22 extras account for the whole difference in size.
            Assert.Equal(normal.Count + 22, debug.Count);
        }

        [Fact]
        public void Sem_APN_usuario_ou_senha_nada_e_enfileirado_e_a_tela_destrava()
        {
            using (var form = FormPreenchido())
            {
                // The port flag is cleared right after the click, so the status poll, which runs
                // only with an open port, can't add to Pendentes.
                DefineCampo(form, "portasAbertas", true);
                // A password of a single space counts as missing.
                Campo<TextBox>(form, "_senha").Text = " ";

                var mensagens = Mensagens(() => Clica(form, "btnConfigurar_Click"));
                DefineCampo(form, "portasAbertas", false);

                Assert.Equal(new[] { "É preciso informar a APN, usuario e senha para poder enviar a configuração" }, mensagens);
                // Nothing of the batch is queued, and the lock from the click is undone.
                Assert.DoesNotContain("AT&F", Pendentes(form));
                Assert.False(Campo<bool>(form, "configurando"));
                Assert.True(Campo<Button>(form, "btnConfigurar").Enabled);
                Assert.True(Campo<TextBox>(form, "_apn").Enabled);
            }
        }

        [Fact]
        public void Serial_no_fim_do_lote_destrava_a_tela_e_vazio_grava_o_lote_no_log()
        {
            using (var form = FormPreenchido())
            {
                // First window: port flag set and a non-empty serial. The write ends with one
                // success box, the error copy is emptied and the sent-commands log doesn't grow.
                DefineCampo(form, "portasAbertas", true);
                Clica(form, "btnConfigurar_Click");
                string log = Log("Comandos_Enviados");

                var mensagens = Mensagens(() => Recebe(form, "$MDMID: \"0000004567890\"\r\n\r\nOK\r\n"));
                DefineCampo(form, "portasAbertas", false);

                Assert.Equal(new[] { "Configuração Gravada com Sucesso" }, mensagens);
                Assert.False(Campo<bool>(form, "configurando"));
                Assert.True(Campo<Button>(form, "btnConfigurar").Enabled);
                Assert.Equal("Configuração Gravada com Sucesso", Campo<Label>(form, "_lblMensagemConfigurando").Text);
                Assert.Empty(Campo<List<string>>(form, "comandosErro"));
                Assert.Equal(log, Log("Comandos_Enviados"));
            }
            // Second window: port flag clear and an empty serial. Two boxes appear, the second
            // reporting the missing serial. The batch is appended to the sent-commands log with
            // the password masked, and the error copy is still emptied.
            using (var form = FormPreenchido())
            {
                Clica(form, "btnConfigurar_Click");
                string log = Log("Comandos_Enviados");

                var mensagens = Mensagens(() => Recebe(form, "$MDMID: \"\"\r\n\r\nOK\r\n"));

                Assert.Equal(2, mensagens.Count);
                Assert.StartsWith("O equipamento não reportou nenhum número serial", mensagens[1]);
                string novas = Log("Comandos_Enviados").Substring(log.Length);
                Assert.Contains("AT$EVENT=84,3,70,123,456", novas);
                Assert.Contains("AT%CGPCO=1,\"***\",0", novas);
                Assert.DoesNotContain("segredo123", novas);
                Assert.Empty(Campo<List<string>>(form, "comandosErro"));
            }
        }
    }
}
