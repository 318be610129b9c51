/*
 * Checks the main window right after construction: server list names, entry counts of the timing
 * lists, default sensor choices, offered serial ports, title and the disabled write button. Chaves
 * reads each item through GetItemText, so lists are compared by their display text rather than by
 * their values.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Evletec.Configuradores.TT8750.Telas;
using Xunit;
using static Evletec.Configuradores.TT8750.Tests.Formulario;

namespace Evletec.Configuradores.TT8750.Tests
{
    public class InicialTests
    {
        static List<string> Chaves(ComboBox lista)
        {
            return lista.Items.Cast<object>().Select(i => lista.GetItemText(i)).ToList();
        }

        [Fact]
        public void Janela_abre_com_listas_preenchidas_e_versao_no_titulo()
        {
            using (var form = new Inicial())
            {
                Assert.Equal(new[] { "Comunitario", "Cliente Alfa / Cliente Beta", "Nacional", "Cliente Gama / Cliente Delta",
                    "Cliente Epsilon / Cliente Zeta", "Cliente Eta", "Cliente Teta", "Cliente Iota", "Cliente Kapa" },
                    Chaves(Campo<ComboBox>(form, "_ServidorIpCombo")));
                Assert.Equal(11, Campo<ComboBox>(form, "_tempoCom").Items.Count);
                Assert.Equal(16, Campo<ComboBox>(form, "_tempoAteSleep").Items.Count);
                Assert.Equal(8, Campo<ComboBox>(form, "_tempoExcessoVelocidade").Items.Count);
                Assert.Equal(12, Campo<ComboBox>(form, "_tempoEmSleep").Items.Count);
                Assert.Equal("10 minutos", Chaves(Campo<ComboBox>(form, "_tempoCom")).Last());

                var sensor1 = Campo<ComboBox>(form, "_sensor1");
                var sensor2 = Campo<ComboBox>(form, "_sensor2");
                Assert.Equal(10, sensor1.Items.Count);
                // Sensors start at values 6 and 864, the numbers the write batch puts into events
                // 72 and 73.
                Assert.Equal(6, sensor1.SelectedValue);
                Assert.Equal("Botão Panico", sensor1.Text);
                Assert.Equal(864, sensor2.SelectedValue);
                Assert.Equal("Sensor Configuravel 2", sensor2.Text);

                // The port list must equal the system's port names, so the check holds on any
                // machine.
                Assert.Equal(SerialPort.GetPortNames(), Chaves(Campo<ComboBox>(form, "comboPortas")));
                // The expected title uses the entry assembly's version too, so no fixed number is
                // tested.
                var v = Assembly.GetEntryAssembly().GetName().Version;
                Assert.Equal("Configurador Skypatroll TT8750 Pluss Ver. " + v, form.Text);
                Assert.False(Campo<Button>(form, "btnConfigurar").Enabled);
            }
        }
    }
}
