/*
 * Tests how the main window turns tracker status replies into the Debug tab's labels and check
 * boxes, and when it polls for that status. Some tests feed reply text through Formulario.Recebe,
 * as received data would arrive. Others call the private TrataEventoDebug or GenerateGPSCordinate
 * directly, then read private controls by name. Each test builds its own Inicial window. One test
 * switches the thread culture to pt-BR and restores it afterwards.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Evletec.Configuradores.TT8750.Telas;
using Xunit;
using static Evletec.Configuradores.TT8750.Tests.Formulario;

namespace Evletec.Configuradores.TT8750.Tests
{
    public class DebugTests
    {
        /// <summary>
        /// An NMEA RMC sentence without its leading $. It holds time 123519, status A, 2330.5000 S,
        /// 04630.0000 W, 10.0 knots and course 90.0. The tests below derive their expected date,
        /// position, speed and heading from these fields.
        /// </summary>
        const string Rmc = "GPRMC,123519.00,A,2330.5000,S,04630.0000,W,10.0,90.0,230394,,,A*6A";

        [Fact]
        public void Respostas_de_status_preenchem_a_aba_Debug()
        {
            using (var form = new Inicial())
            {
                // One chunk carries every status reply. It has registration lines with hex LAC and
                // CI, the tracker IP, two error reports and four server entries. It ends with a
                // debug event line, holding event code, serial, two-digit status and voltage,
                // joined to the RMC sentence by $.
                Recebe(form, "+CREG: 2,1\r\n+CGREG: 2,1,\"00C3\",\"1A2B\"\r\n$NETIP: \"10.20.30.40\",\"0.0.0.0\",\"0.0.0.0\"\r\n" +
                    "$CGEER: user authentication failed\r\n+CEER: 1,1,11,104\r\n" +
                    "$FRIEND: 01, 1, \"203.0.113.10   \"\r\n$FRIEND: 02, 1, \"203.0.113.11   \"\r\n" +
                    "$FRIEND: 03, 1, \"203.0.113.12   \"\r\n$FRIEND: 04, 1, \"203.0.113.10   \"\r\n" +
                    "6 4567890,21 0000095$" + Rmc + "\r\n\r\nOK\r\n");

                Assert.Equal("Registrado na Rede", Texto(form, "_StatusGPRS"));
                Assert.Equal("Registrado na Rede", Texto(form, "_StatusGPRS2"));
                // LAC and CI arrive as hex text: 00C3 is 195, and 1A2B is 4096 + 2560 + 32 + 11 =
                // 6699.
                Assert.Equal("LAC: 195", Texto(form, "_lac"));
                Assert.Equal("CI: 6699", Texto(form, "_ci"));
                Assert.Equal("10.20.30.40", Texto(form, "_IpRastreador").Trim());
                // The CGEER text and the four CEER numbers are translated into fixed labels rather
                // than shown raw.
                Assert.Equal("Falha na autenticação do usuario", Texto(form, "_cgEER"));
                Assert.Equal("Definido: SkyPatrol", Texto(form, "_defBy"));
                Assert.Equal("Originado: MS", Texto(form, "_origSide"));
                Assert.Equal("Entidade: SM", Texto(form, "_orignEnt"));
                Assert.Equal("Desativação do contexto PDP GPRS", Texto(form, "_cEER"));
                // The padding spaces inside each quoted $FRIEND address are kept in the label.
                Assert.Equal("IP 1: 203.0.113.10   ", Texto(form, "_ip1_servidor"));
                Assert.Equal("IP 2: 203.0.113.11   ", Texto(form, "_ip2_servidor"));
                Assert.Equal("IP 3: 203.0.113.12   ", Texto(form, "_ip3_servidor"));
                Assert.Equal("IP 4: 203.0.113.10   ", Texto(form, "_ip4_servidor"));

                // Event code 6 shows the same name that value 6 has in the sensor lists.
                Assert.Equal("Botão Panico", Texto(form, "_debug_evento"));
                // Time and date from the RMC are read as UTC and shown in local time. The expected
                // text is built the same way, so the test passes in any time zone.
                Assert.Equal(new DateTime(1994, 3, 23, 12, 35, 19, DateTimeKind.Utc).ToLocalTime().ToString("dd/MM/yyyy HH:mm:ss"),
                    Texto(form, "_debug_dtgps"));
                Assert.Equal("Valido", Texto(form, "_debug_validade_gps"));
                Assert.Equal("-23.508330", Texto(form, "_debug_latitude"));
                Assert.Equal("-46.500000", Texto(form, "_debug_longitude"));
                // RMC speed is in knots: 10 × 1.852 = 18.52 km/h, shown rounded as 19.
                Assert.Equal("19 km/h", Texto(form, "_debug_velocidade"));
                Assert.Equal("90°", Texto(form, "_debug_proa"));
                // Status 21 checks both boxes. Bits_de_status_e_limite_da_voltagem shows that 01
                // alone gives ignition and 20 alone gives blocking.
                Assert.True(Campo<CheckBox>(form, "_debug_ignicao").Checked);
                Assert.True(Campo<CheckBox>(form, "_debug_bloqueio").Checked);
                // Voltage digits are tenths of a volt: 0000095 gives 9.5v.
                Assert.Equal("9.5v", Texto(form, "_debug_voltagem"));
            }
        }

        [Fact]
        public void Consulta_de_status_a_cada_5_s_so_com_a_porta_aberta_e_sem_leitura()
        {
            using (var form = new Inicial())
            {
                // While a configuration read is in progress the periodic status query must stay
                // silent; 5.6 s covers one full 5 s period.
                DefineCampo(form, "lendoConf", true);
                DefineCampo(form, "portasAbertas", true);
                Thread.Sleep(5600);
                Assert.Empty(Pendentes(form));

                // Once the read flag clears, the loop waits up to 6 s, in 100 ms steps, for the
                // seven queries of one poll.
                DefineCampo(form, "lendoConf", false);
                for (int i = 0; i < 60 && Pendentes(form).Count < 7; i++)
                {
                    Thread.Sleep(100);
                }
                // Clearing the port flag stops further polls before the queue is compared. Take(7)
                // checks only the first poll's queries, in order.
                DefineCampo(form, "portasAbertas", false);
                Assert.Equal(new[] { "AT+CREG?", "AT+CGREG?", "AT$NETIP?", "AT$CGEER", "AT+CEER", "AT$FRIEND?", "AT$GPSRD=10" },
                    Pendentes(form).Take(7));
            }
        }

        [Fact]
        public void Codigos_de_registro()
        {
            using (var form = new Inicial())
            {
                string lac = Texto(form, "_lac");
                // Replies with no LAC/CI fields: code 3 maps to denied and 5 to roaming on either
                // line, and the LAC label keeps its earlier text.
                Recebe(form, "+CREG: 0,3\r\n+CGREG: 0,5");
                Assert.Equal("Registro de rede negado", Texto(form, "_StatusGPRS"));
                Assert.Equal("Registro na Rede em roaming", Texto(form, "_StatusGPRS2"));
                Assert.Equal(lac, Texto(form, "_lac"));

                // A code outside the known table clears the label instead of keeping the previous
                // text.
                Recebe(form, "+CREG: 0,9");
                Assert.Equal("", Texto(form, "_StatusGPRS"));
            }
        }

        [Fact]
        public void Coordenadas_em_graus_com_sinal()
        {
            using (var form = new Inicial())
            {
                // GenerateGPSCordinate takes NMEA ddmm.mmmm or dddmm.mmmm plus the hemisphere
                // letter; S and W give a negative value.
                Func<string, string, string> graus = (valor, hemisferio) => (string)Chama(form, "GenerateGPSCordinate", valor, hemisferio);
                // 2330.5000 S is 23 degrees plus 30.5/60, expected as -23.508330. Empty text gives
                // "0.0" with no sign.
                Assert.Equal("-23.508330", graus("2330.5000", "S"));
                Assert.Equal("23.500000", graus("2330.0000", "N"));
                Assert.Equal("-46.500000", graus("04630.0000", "W"));
                Assert.Equal("0.0", graus("", "S"));
            }
        }

        [Fact]
        public void Numeros_do_GPS_em_Windows_em_portugues()
        {
            // The culture is saved and put back in finally, so pt-BR doesn't reach later tests on
            // the same thread.
            var cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            try
            {
                using (var form = new Inicial())
                {
                    // Called directly with the RMC, event "01" and status/voltage "01 0000095".
                    // Under pt-BR the RMC's dot decimals still parse, since speed and heading come
                    // out as before. The coordinate labels take the culture's comma.
                    Chama(form, "TrataEventoDebug", Rmc, "01", "01 0000095");
                    Assert.Equal("-23,508330", Texto(form, "_debug_latitude"));
                    Assert.Equal("-46,500000", Texto(form, "_debug_longitude"));
                    Assert.Equal("19 km/h", Texto(form, "_debug_velocidade"));
                    Assert.Equal("90°", Texto(form, "_debug_proa"));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        [Fact]
        public void Bits_de_status_e_limite_da_voltagem()
        {
            using (var form = new Inicial())
            {
                // Status 01 sets only ignition and 20 only blocking. Voltage 100 still shows as
                // 10.0v, while 101 shows as a disconnected battery.
                Chama(form, "TrataEventoDebug", Rmc, "01", "01 0000100");
                Assert.True(Campo<CheckBox>(form, "_debug_ignicao").Checked);
                Assert.False(Campo<CheckBox>(form, "_debug_bloqueio").Checked);
                Assert.Equal("10.0v", Texto(form, "_debug_voltagem"));

                Chama(form, "TrataEventoDebug", Rmc, "20", "20 0000101");
                Assert.False(Campo<CheckBox>(form, "_debug_ignicao").Checked);
                Assert.True(Campo<CheckBox>(form, "_debug_bloqueio").Checked);
                Assert.Equal("Bateria Desconectada", Texto(form, "_debug_voltagem"));
            }
        }

        [Fact]
        public void Evento_desconhecido()
        {
            using (var form = new Inicial())
            {
                // An event code outside the table is shown with its number. A line with nothing
                // before the $ shows a prompt to turn debug on instead.
                Recebe(form, "999 4567890,00 0000095$" + Rmc);
                Assert.Equal("Desconhecido 999", Texto(form, "_debug_evento"));

                Recebe(form, "$" + Rmc);
                Assert.Equal("Desconhecido Ative o Debug", Texto(form, "_debug_evento"));
            }
        }
    }
}
