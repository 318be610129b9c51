namespace Evletec.Configuradores.TT8750.Telas
{
    partial class Inicial
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Inicial));
            this._serialAparelho = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnLer = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._tempoEmSleep = new System.Windows.Forms.ComboBox();
            this._tempoAteSleep = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._tempoCom = new System.Windows.Forms.ComboBox();
            this.grupoIP = new System.Windows.Forms.GroupBox();
            this._ServidorIpCombo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this._porta2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._ip2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._porta1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._ip1 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblAPN = new System.Windows.Forms.Label();
            this.lblSenha = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this._apn = new System.Windows.Forms.TextBox();
            this._usuario = new System.Windows.Forms.TextBox();
            this._senha = new System.Windows.Forms.TextBox();
            this.btnFechaPorta = new System.Windows.Forms.Button();
            this.btnConfigurar = new System.Windows.Forms.Button();
            this.lblPorta = new System.Windows.Forms.Label();
            this.comboPortas = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._tempoExcessoVelocidade = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this._velocidade = new System.Windows.Forms.TextBox();
            this._excesso_velocidade_ativar = new System.Windows.Forms.CheckBox();
            this.grupodebug = new System.Windows.Forms.GroupBox();
            this._abasDebug = new System.Windows.Forms.TabControl();
            this._debugComandos = new System.Windows.Forms.TabPage();
            this.listadebug = new System.Windows.Forms.ListView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this._ip4_servidor = new System.Windows.Forms.Label();
            this._ip2_servidor = new System.Windows.Forms.Label();
            this._orignEnt = new System.Windows.Forms.Label();
            this._origSide = new System.Windows.Forms.Label();
            this._ci = new System.Windows.Forms.Label();
            this._ip3_servidor = new System.Windows.Forms.Label();
            this._lac = new System.Windows.Forms.Label();
            this._ip1_servidor = new System.Windows.Forms.Label();
            this._cEER = new System.Windows.Forms.Label();
            this._defBy = new System.Windows.Forms.Label();
            this._senhaDebug = new System.Windows.Forms.Label();
            this._usuarioDebug = new System.Windows.Forms.Label();
            this._apnDebug = new System.Windows.Forms.Label();
            this._cgEER = new System.Windows.Forms.Label();
            this._IpRastreador = new System.Windows.Forms.Label();
            this._StatusGPRS2 = new System.Windows.Forms.Label();
            this._StatusGPRS = new System.Windows.Forms.Label();
            this._debug_bloqueio = new System.Windows.Forms.CheckBox();
            this._debug_ignicao = new System.Windows.Forms.CheckBox();
            this._debug_voltagem = new System.Windows.Forms.Label();
            this._debug_proa = new System.Windows.Forms.Label();
            this._debug_velocidade = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this._debug_longitude = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this._debug_latitude = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this._debug_validade_gps = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this._debug_dtgps = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this._debug_evento = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this._jammer = new System.Windows.Forms.CheckBox();
            this._nivelBloqueio = new System.Windows.Forms.CheckBox();
            this._sensor1 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this._sensor2 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnPadraoMPortal = new System.Windows.Forms.Button();
            this._lblMensagemConfigurando = new System.Windows.Forms.Label();
            this._isDebug = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this._btnAtuador1 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabConfigs = new System.Windows.Forms.TabPage();
            this.tabDebugsGerais = new System.Windows.Forms.TabPage();
            this.msgFormat_Binary = new System.Windows.Forms.CheckBox();
            this.msgFormat_Odometer = new System.Windows.Forms.CheckBox();
            this.msgFormat_ValidGPS = new System.Windows.Forms.CheckBox();
            this.toolTipBox = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox3.SuspendLayout();
            this.grupoIP.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grupodebug.SuspendLayout();
            this._abasDebug.SuspendLayout();
            this._debugComandos.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabConfigs.SuspendLayout();
            this.tabDebugsGerais.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // _serialAparelho
            // 
            this._serialAparelho.AutoSize = true;
            this._serialAparelho.Location = new System.Drawing.Point(553, 9);
            this._serialAparelho.Name = "_serialAparelho";
            this._serialAparelho.Size = new System.Drawing.Size(22, 13);
            this._serialAparelho.TabIndex = 30;
            this._serialAparelho.Text = "     ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(507, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 29;
            this.label8.Text = "Serial: ";
            // 
            // btnLer
            // 
            this.btnLer.Location = new System.Drawing.Point(294, 4);
            this.btnLer.Name = "btnLer";
            this.btnLer.Size = new System.Drawing.Size(53, 23);
            this.btnLer.TabIndex = 28;
            this.btnLer.Text = "Ler";
            this.btnLer.UseVisualStyleBackColor = true;
            this.btnLer.Click += new System.EventHandler(this.btnLer_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this._tempoEmSleep);
            this.groupBox3.Controls.Add(this._tempoAteSleep);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this._tempoCom);
            this.groupBox3.Location = new System.Drawing.Point(6, 249);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(256, 111);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Tempos";
            // 
            // _tempoEmSleep
            // 
            this._tempoEmSleep.FormattingEnabled = true;
            this._tempoEmSleep.Location = new System.Drawing.Point(144, 84);
            this._tempoEmSleep.Name = "_tempoEmSleep";
            this._tempoEmSleep.Size = new System.Drawing.Size(100, 21);
            this._tempoEmSleep.TabIndex = 6;
            // 
            // _tempoAteSleep
            // 
            this._tempoAteSleep.FormattingEnabled = true;
            this._tempoAteSleep.Location = new System.Drawing.Point(145, 60);
            this._tempoAteSleep.Name = "_tempoAteSleep";
            this._tempoAteSleep.Size = new System.Drawing.Size(100, 21);
            this._tempoAteSleep.TabIndex = 6;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 84);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(95, 13);
            this.label20.TabIndex = 25;
            this.label20.Text = "Posição em Sleep:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(122, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Tempo de comunicação";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "Tempo ate Sleep";
            // 
            // _tempoCom
            // 
            this._tempoCom.FormattingEnabled = true;
            this._tempoCom.Location = new System.Drawing.Point(145, 33);
            this._tempoCom.Name = "_tempoCom";
            this._tempoCom.Size = new System.Drawing.Size(100, 21);
            this._tempoCom.TabIndex = 4;
            // 
            // grupoIP
            // 
            this.grupoIP.Controls.Add(this._ServidorIpCombo);
            this.grupoIP.Controls.Add(this.label3);
            this.grupoIP.Controls.Add(this._porta2);
            this.grupoIP.Controls.Add(this.label4);
            this.grupoIP.Controls.Add(this._ip2);
            this.grupoIP.Controls.Add(this.label2);
            this.grupoIP.Controls.Add(this._porta1);
            this.grupoIP.Controls.Add(this.label1);
            this.grupoIP.Controls.Add(this._ip1);
            this.grupoIP.Location = new System.Drawing.Point(6, 132);
            this.grupoIP.Name = "grupoIP";
            this.grupoIP.Size = new System.Drawing.Size(256, 111);
            this.grupoIP.TabIndex = 26;
            this.grupoIP.TabStop = false;
            this.grupoIP.Text = "Comunicação";
            // 
            // _ServidorIpCombo
            // 
            this._ServidorIpCombo.FormattingEnabled = true;
            this._ServidorIpCombo.Location = new System.Drawing.Point(15, 49);
            this._ServidorIpCombo.Name = "_ServidorIpCombo";
            this._ServidorIpCombo.Size = new System.Drawing.Size(222, 21);
            this._ServidorIpCombo.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(182, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Porta 2";
            // 
            // _porta2
            // 
            this._porta2.Location = new System.Drawing.Point(176, 71);
            this._porta2.Name = "_porta2";
            this._porta2.Size = new System.Drawing.Size(61, 20);
            this._porta2.TabIndex = 10;
            this._porta2.Text = "6502";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "IP 2";
            // 
            // _ip2
            // 
            this._ip2.Location = new System.Drawing.Point(15, 71);
            this._ip2.Name = "_ip2";
            this._ip2.Size = new System.Drawing.Size(155, 20);
            this._ip2.TabIndex = 9;
            this._ip2.Text = "203.0.113.10";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(182, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Porta 1";
            // 
            // _porta1
            // 
            this._porta1.Location = new System.Drawing.Point(176, 32);
            this._porta1.Name = "_porta1";
            this._porta1.Size = new System.Drawing.Size(61, 20);
            this._porta1.TabIndex = 8;
            this._porta1.Text = "6502";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "IP 1";
            // 
            // _ip1
            // 
            this._ip1.Location = new System.Drawing.Point(15, 32);
            this._ip1.Name = "_ip1";
            this._ip1.Size = new System.Drawing.Size(155, 20);
            this._ip1.TabIndex = 7;
            this._ip1.Text = "203.0.113.10";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAPN);
            this.groupBox1.Controls.Add(this.lblSenha);
            this.groupBox1.Controls.Add(this.lblUsuario);
            this.groupBox1.Controls.Add(this._apn);
            this.groupBox1.Controls.Add(this._usuario);
            this.groupBox1.Controls.Add(this._senha);
            this.groupBox1.Location = new System.Drawing.Point(6, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(256, 111);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Chip";
            // 
            // lblAPN
            // 
            this.lblAPN.AutoSize = true;
            this.lblAPN.Location = new System.Drawing.Point(6, 25);
            this.lblAPN.Name = "lblAPN";
            this.lblAPN.Size = new System.Drawing.Size(32, 13);
            this.lblAPN.TabIndex = 2;
            this.lblAPN.Text = "APN:";
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Location = new System.Drawing.Point(6, 79);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(41, 13);
            this.lblSenha.TabIndex = 3;
            this.lblSenha.Text = "Senha:";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(6, 51);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(46, 13);
            this.lblUsuario.TabIndex = 4;
            this.lblUsuario.Text = "Usuario:";
            // 
            // _apn
            // 
            this._apn.Location = new System.Drawing.Point(58, 18);
            this._apn.Name = "_apn";
            this._apn.Size = new System.Drawing.Size(179, 20);
            this._apn.TabIndex = 1;
            // 
            // _usuario
            // 
            this._usuario.Location = new System.Drawing.Point(58, 44);
            this._usuario.Name = "_usuario";
            this._usuario.Size = new System.Drawing.Size(179, 20);
            this._usuario.TabIndex = 2;
            // 
            // _senha
            // 
            this._senha.Location = new System.Drawing.Point(58, 72);
            this._senha.Name = "_senha";
            this._senha.Size = new System.Drawing.Size(179, 20);
            this._senha.TabIndex = 3;
            // 
            // btnFechaPorta
            // 
            this.btnFechaPorta.Location = new System.Drawing.Point(199, 4);
            this.btnFechaPorta.Name = "btnFechaPorta";
            this.btnFechaPorta.Size = new System.Drawing.Size(89, 23);
            this.btnFechaPorta.TabIndex = 24;
            this.btnFechaPorta.Text = "Abrir Porta";
            this.btnFechaPorta.UseVisualStyleBackColor = true;
            this.btnFechaPorta.Click += new System.EventHandler(this.btnFechaPorta_Click);
            // 
            // btnConfigurar
            // 
            this.btnConfigurar.Location = new System.Drawing.Point(352, 4);
            this.btnConfigurar.Name = "btnConfigurar";
            this.btnConfigurar.Size = new System.Drawing.Size(53, 23);
            this.btnConfigurar.TabIndex = 22;
            this.btnConfigurar.Text = "Gravar";
            this.btnConfigurar.UseVisualStyleBackColor = true;
            this.btnConfigurar.Click += new System.EventHandler(this.btnConfigurar_Click);
            // 
            // lblPorta
            // 
            this.lblPorta.AutoSize = true;
            this.lblPorta.Location = new System.Drawing.Point(9, 9);
            this.lblPorta.Name = "lblPorta";
            this.lblPorta.Size = new System.Drawing.Size(35, 13);
            this.lblPorta.TabIndex = 21;
            this.lblPorta.Text = "Porta:";
            // 
            // comboPortas
            // 
            this.comboPortas.FormattingEnabled = true;
            this.comboPortas.Location = new System.Drawing.Point(45, 6);
            this.comboPortas.Name = "comboPortas";
            this.comboPortas.Size = new System.Drawing.Size(147, 21);
            this.comboPortas.TabIndex = 20;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._tempoExcessoVelocidade);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this._velocidade);
            this.groupBox2.Controls.Add(this._excesso_velocidade_ativar);
            this.groupBox2.Location = new System.Drawing.Point(513, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(238, 111);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Excesso de Velocidade";
            // 
            // _tempoExcessoVelocidade
            // 
            this._tempoExcessoVelocidade.FormattingEnabled = true;
            this._tempoExcessoVelocidade.Location = new System.Drawing.Point(74, 68);
            this._tempoExcessoVelocidade.Name = "_tempoExcessoVelocidade";
            this._tempoExcessoVelocidade.Size = new System.Drawing.Size(127, 21);
            this._tempoExcessoVelocidade.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Tempo";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Velocidade";
            // 
            // _velocidade
            // 
            this._velocidade.Location = new System.Drawing.Point(74, 38);
            this._velocidade.Name = "_velocidade";
            this._velocidade.Size = new System.Drawing.Size(127, 20);
            this._velocidade.TabIndex = 1;
            // 
            // _excesso_velocidade_ativar
            // 
            this._excesso_velocidade_ativar.AutoSize = true;
            this._excesso_velocidade_ativar.Location = new System.Drawing.Point(15, 21);
            this._excesso_velocidade_ativar.Name = "_excesso_velocidade_ativar";
            this._excesso_velocidade_ativar.Size = new System.Drawing.Size(53, 17);
            this._excesso_velocidade_ativar.TabIndex = 0;
            this._excesso_velocidade_ativar.Text = "Ativar";
            this._excesso_velocidade_ativar.UseVisualStyleBackColor = true;
            // 
            // grupodebug
            // 
            this.grupodebug.Controls.Add(this._abasDebug);
            this.grupodebug.Location = new System.Drawing.Point(6, 6);
            this.grupodebug.Name = "grupodebug";
            this.grupodebug.Size = new System.Drawing.Size(756, 387);
            this.grupodebug.TabIndex = 33;
            this.grupodebug.TabStop = false;
            this.grupodebug.Text = "Debug";
            // 
            // _abasDebug
            // 
            this._abasDebug.Controls.Add(this._debugComandos);
            this._abasDebug.Controls.Add(this.tabPage2);
            this._abasDebug.Location = new System.Drawing.Point(9, 19);
            this._abasDebug.Name = "_abasDebug";
            this._abasDebug.SelectedIndex = 0;
            this._abasDebug.Size = new System.Drawing.Size(741, 368);
            this._abasDebug.TabIndex = 1;
            // 
            // _debugComandos
            // 
            this._debugComandos.Controls.Add(this.listadebug);
            this._debugComandos.Location = new System.Drawing.Point(4, 22);
            this._debugComandos.Name = "_debugComandos";
            this._debugComandos.Padding = new System.Windows.Forms.Padding(3);
            this._debugComandos.Size = new System.Drawing.Size(733, 342);
            this._debugComandos.TabIndex = 0;
            this._debugComandos.Text = "Debug Comandos";
            this._debugComandos.UseVisualStyleBackColor = true;
            // 
            // listadebug
            // 
            this.listadebug.Location = new System.Drawing.Point(3, 6);
            this.listadebug.Name = "listadebug";
            this.listadebug.Size = new System.Drawing.Size(724, 330);
            this.listadebug.TabIndex = 0;
            this.listadebug.UseCompatibleStateImageBehavior = false;
            this.listadebug.View = System.Windows.Forms.View.List;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this._debug_bloqueio);
            this.tabPage2.Controls.Add(this._debug_ignicao);
            this.tabPage2.Controls.Add(this._debug_voltagem);
            this.tabPage2.Controls.Add(this._debug_proa);
            this.tabPage2.Controls.Add(this._debug_velocidade);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this._debug_longitude);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this._debug_latitude);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this._debug_validade_gps);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this._debug_dtgps);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this._debug_evento);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(733, 342);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Debug Rastreador";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this._ip4_servidor);
            this.groupBox6.Controls.Add(this._ip2_servidor);
            this.groupBox6.Controls.Add(this._orignEnt);
            this.groupBox6.Controls.Add(this._origSide);
            this.groupBox6.Controls.Add(this._ci);
            this.groupBox6.Controls.Add(this._ip3_servidor);
            this.groupBox6.Controls.Add(this._lac);
            this.groupBox6.Controls.Add(this._ip1_servidor);
            this.groupBox6.Controls.Add(this._cEER);
            this.groupBox6.Controls.Add(this._defBy);
            this.groupBox6.Controls.Add(this._senhaDebug);
            this.groupBox6.Controls.Add(this._usuarioDebug);
            this.groupBox6.Controls.Add(this._apnDebug);
            this.groupBox6.Controls.Add(this._cgEER);
            this.groupBox6.Controls.Add(this._IpRastreador);
            this.groupBox6.Controls.Add(this._StatusGPRS2);
            this.groupBox6.Controls.Add(this._StatusGPRS);
            this.groupBox6.Location = new System.Drawing.Point(313, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(414, 340);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Status GPRS";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(15, 196);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(90, 13);
            this.label21.TabIndex = 5;
            this.label21.Text = "IP do Rastreador:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(282, 213);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(109, 13);
            this.label23.TabIndex = 4;
            this.label23.Text = "Informações de Rede";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(15, 217);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(151, 13);
            this.label27.TabIndex = 4;
            this.label27.Text = "IPS do Servidor no Rastreador";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(15, 131);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(120, 13);
            this.label22.TabIndex = 4;
            this.label22.Text = "Informações Extendidas";
            // 
            // _ip4_servidor
            // 
            this._ip4_servidor.AutoSize = true;
            this._ip4_servidor.Location = new System.Drawing.Point(15, 300);
            this._ip4_servidor.Name = "_ip4_servidor";
            this._ip4_servidor.Size = new System.Drawing.Size(13, 13);
            this._ip4_servidor.TabIndex = 4;
            this._ip4_servidor.Text = "_";
            // 
            // _ip2_servidor
            // 
            this._ip2_servidor.AutoSize = true;
            this._ip2_servidor.Location = new System.Drawing.Point(15, 256);
            this._ip2_servidor.Name = "_ip2_servidor";
            this._ip2_servidor.Size = new System.Drawing.Size(13, 13);
            this._ip2_servidor.TabIndex = 4;
            this._ip2_servidor.Text = "_";
            // 
            // _orignEnt
            // 
            this._orignEnt.AutoSize = true;
            this._orignEnt.Location = new System.Drawing.Point(155, 173);
            this._orignEnt.Name = "_orignEnt";
            this._orignEnt.Size = new System.Drawing.Size(13, 13);
            this._orignEnt.TabIndex = 4;
            this._orignEnt.Text = "_";
            // 
            // _origSide
            // 
            this._origSide.AutoSize = true;
            this._origSide.Location = new System.Drawing.Point(15, 173);
            this._origSide.Name = "_origSide";
            this._origSide.Size = new System.Drawing.Size(13, 13);
            this._origSide.TabIndex = 4;
            this._origSide.Text = "_";
            // 
            // _ci
            // 
            this._ci.AutoSize = true;
            this._ci.Location = new System.Drawing.Point(282, 256);
            this._ci.Name = "_ci";
            this._ci.Size = new System.Drawing.Size(13, 13);
            this._ci.TabIndex = 4;
            this._ci.Text = "_";
            // 
            // _ip3_servidor
            // 
            this._ip3_servidor.AutoSize = true;
            this._ip3_servidor.Location = new System.Drawing.Point(15, 278);
            this._ip3_servidor.Name = "_ip3_servidor";
            this._ip3_servidor.Size = new System.Drawing.Size(13, 13);
            this._ip3_servidor.TabIndex = 4;
            this._ip3_servidor.Text = "_";
            // 
            // _lac
            // 
            this._lac.AutoSize = true;
            this._lac.Location = new System.Drawing.Point(282, 234);
            this._lac.Name = "_lac";
            this._lac.Size = new System.Drawing.Size(13, 13);
            this._lac.TabIndex = 4;
            this._lac.Text = "_";
            // 
            // _ip1_servidor
            // 
            this._ip1_servidor.AutoSize = true;
            this._ip1_servidor.Location = new System.Drawing.Point(15, 234);
            this._ip1_servidor.Name = "_ip1_servidor";
            this._ip1_servidor.Size = new System.Drawing.Size(13, 13);
            this._ip1_servidor.TabIndex = 4;
            this._ip1_servidor.Text = "_";
            // 
            // _cEER
            // 
            this._cEER.AutoSize = true;
            this._cEER.Location = new System.Drawing.Point(155, 150);
            this._cEER.Name = "_cEER";
            this._cEER.Size = new System.Drawing.Size(13, 13);
            this._cEER.TabIndex = 4;
            this._cEER.Text = "_";
            // 
            // _defBy
            // 
            this._defBy.AutoSize = true;
            this._defBy.Location = new System.Drawing.Point(15, 150);
            this._defBy.Name = "_defBy";
            this._defBy.Size = new System.Drawing.Size(13, 13);
            this._defBy.TabIndex = 4;
            this._defBy.Text = "_";
            // 
            // _senhaDebug
            // 
            this._senhaDebug.AutoSize = true;
            this._senhaDebug.Location = new System.Drawing.Point(136, 105);
            this._senhaDebug.Name = "_senhaDebug";
            this._senhaDebug.Size = new System.Drawing.Size(13, 13);
            this._senhaDebug.TabIndex = 4;
            this._senhaDebug.Text = "_";
            // 
            // _usuarioDebug
            // 
            this._usuarioDebug.AutoSize = true;
            this._usuarioDebug.Location = new System.Drawing.Point(15, 105);
            this._usuarioDebug.Name = "_usuarioDebug";
            this._usuarioDebug.Size = new System.Drawing.Size(13, 13);
            this._usuarioDebug.TabIndex = 4;
            this._usuarioDebug.Text = "_";
            // 
            // _apnDebug
            // 
            this._apnDebug.AutoSize = true;
            this._apnDebug.Location = new System.Drawing.Point(15, 80);
            this._apnDebug.Name = "_apnDebug";
            this._apnDebug.Size = new System.Drawing.Size(13, 13);
            this._apnDebug.TabIndex = 4;
            this._apnDebug.Text = "_";
            // 
            // _cgEER
            // 
            this._cgEER.AutoSize = true;
            this._cgEER.Location = new System.Drawing.Point(15, 53);
            this._cgEER.Name = "_cgEER";
            this._cgEER.Size = new System.Drawing.Size(13, 13);
            this._cgEER.TabIndex = 4;
            this._cgEER.Text = "_";
            // 
            // _IpRastreador
            // 
            this._IpRastreador.AutoSize = true;
            this._IpRastreador.Location = new System.Drawing.Point(155, 196);
            this._IpRastreador.Name = "_IpRastreador";
            this._IpRastreador.Size = new System.Drawing.Size(13, 13);
            this._IpRastreador.TabIndex = 4;
            this._IpRastreador.Text = "_";
            // 
            // _StatusGPRS2
            // 
            this._StatusGPRS2.AutoSize = true;
            this._StatusGPRS2.Location = new System.Drawing.Point(15, 35);
            this._StatusGPRS2.Name = "_StatusGPRS2";
            this._StatusGPRS2.Size = new System.Drawing.Size(13, 13);
            this._StatusGPRS2.TabIndex = 4;
            this._StatusGPRS2.Text = "_";
            // 
            // _StatusGPRS
            // 
            this._StatusGPRS.AutoSize = true;
            this._StatusGPRS.Location = new System.Drawing.Point(15, 14);
            this._StatusGPRS.Name = "_StatusGPRS";
            this._StatusGPRS.Size = new System.Drawing.Size(13, 13);
            this._StatusGPRS.TabIndex = 4;
            this._StatusGPRS.Text = "_";
            // 
            // _debug_bloqueio
            // 
            this._debug_bloqueio.AutoSize = true;
            this._debug_bloqueio.Enabled = false;
            this._debug_bloqueio.Location = new System.Drawing.Point(10, 216);
            this._debug_bloqueio.Name = "_debug_bloqueio";
            this._debug_bloqueio.Size = new System.Drawing.Size(67, 17);
            this._debug_bloqueio.TabIndex = 3;
            this._debug_bloqueio.Text = "Bloqueio";
            this._debug_bloqueio.UseVisualStyleBackColor = true;
            // 
            // _debug_ignicao
            // 
            this._debug_ignicao.AutoSize = true;
            this._debug_ignicao.Enabled = false;
            this._debug_ignicao.Location = new System.Drawing.Point(10, 196);
            this._debug_ignicao.Name = "_debug_ignicao";
            this._debug_ignicao.Size = new System.Drawing.Size(61, 17);
            this._debug_ignicao.TabIndex = 3;
            this._debug_ignicao.Text = "Ignição";
            this._debug_ignicao.UseVisualStyleBackColor = true;
            // 
            // _debug_voltagem
            // 
            this._debug_voltagem.AutoSize = true;
            this._debug_voltagem.Location = new System.Drawing.Point(84, 169);
            this._debug_voltagem.Name = "_debug_voltagem";
            this._debug_voltagem.Size = new System.Drawing.Size(51, 13);
            this._debug_voltagem.TabIndex = 1;
            this._debug_voltagem.Text = "EVENTO";
            // 
            // _debug_proa
            // 
            this._debug_proa.AutoSize = true;
            this._debug_proa.Location = new System.Drawing.Point(84, 148);
            this._debug_proa.Name = "_debug_proa";
            this._debug_proa.Size = new System.Drawing.Size(51, 13);
            this._debug_proa.TabIndex = 1;
            this._debug_proa.Text = "EVENTO";
            // 
            // _debug_velocidade
            // 
            this._debug_velocidade.AutoSize = true;
            this._debug_velocidade.Location = new System.Drawing.Point(84, 126);
            this._debug_velocidade.Name = "_debug_velocidade";
            this._debug_velocidade.Size = new System.Drawing.Size(51, 13);
            this._debug_velocidade.TabIndex = 1;
            this._debug_velocidade.Text = "EVENTO";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 169);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(43, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Bateria:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 148);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Proa:";
            // 
            // _debug_longitude
            // 
            this._debug_longitude.AutoSize = true;
            this._debug_longitude.Location = new System.Drawing.Point(84, 99);
            this._debug_longitude.Name = "_debug_longitude";
            this._debug_longitude.Size = new System.Drawing.Size(51, 13);
            this._debug_longitude.TabIndex = 1;
            this._debug_longitude.Text = "EVENTO";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 126);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Velocidade:";
            // 
            // _debug_latitude
            // 
            this._debug_latitude.AutoSize = true;
            this._debug_latitude.Location = new System.Drawing.Point(84, 75);
            this._debug_latitude.Name = "_debug_latitude";
            this._debug_latitude.Size = new System.Drawing.Size(51, 13);
            this._debug_latitude.TabIndex = 1;
            this._debug_latitude.Text = "EVENTO";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 99);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Longitude:";
            // 
            // _debug_validade_gps
            // 
            this._debug_validade_gps.AutoSize = true;
            this._debug_validade_gps.Location = new System.Drawing.Point(84, 53);
            this._debug_validade_gps.Name = "_debug_validade_gps";
            this._debug_validade_gps.Size = new System.Drawing.Size(51, 13);
            this._debug_validade_gps.TabIndex = 1;
            this._debug_validade_gps.Text = "EVENTO";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 75);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Latitude:";
            // 
            // _debug_dtgps
            // 
            this._debug_dtgps.AutoSize = true;
            this._debug_dtgps.Location = new System.Drawing.Point(84, 30);
            this._debug_dtgps.Name = "_debug_dtgps";
            this._debug_dtgps.Size = new System.Drawing.Size(51, 13);
            this._debug_dtgps.TabIndex = 1;
            this._debug_dtgps.Text = "EVENTO";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 53);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(76, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Validade GPS:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 30);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Data GPS:";
            // 
            // _debug_evento
            // 
            this._debug_evento.AutoSize = true;
            this._debug_evento.Location = new System.Drawing.Point(84, 7);
            this._debug_evento.Name = "_debug_evento";
            this._debug_evento.Size = new System.Drawing.Size(51, 13);
            this._debug_evento.TabIndex = 1;
            this._debug_evento.Text = "EVENTO";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Evento:";
            // 
            // _jammer
            // 
            this._jammer.AutoSize = true;
            this._jammer.Location = new System.Drawing.Point(9, 25);
            this._jammer.Name = "_jammer";
            this._jammer.Size = new System.Drawing.Size(109, 17);
            this._jammer.TabIndex = 32;
            this._jammer.Text = "Monitorar Jammer";
            this._jammer.UseVisualStyleBackColor = true;
            // 
            // _nivelBloqueio
            // 
            this._nivelBloqueio.AutoSize = true;
            this._nivelBloqueio.Location = new System.Drawing.Point(9, 48);
            this._nivelBloqueio.Name = "_nivelBloqueio";
            this._nivelBloqueio.Size = new System.Drawing.Size(132, 17);
            this._nivelBloqueio.TabIndex = 32;
            this._nivelBloqueio.Text = "Bloqueio em Nivel Alto";
            this._nivelBloqueio.UseVisualStyleBackColor = true;
            // 
            // _sensor1
            // 
            this._sensor1.FormattingEnabled = true;
            this._sensor1.Location = new System.Drawing.Point(63, 22);
            this._sensor1.Name = "_sensor1";
            this._sensor1.Size = new System.Drawing.Size(134, 21);
            this._sensor1.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "Sensor 1";
            // 
            // _sensor2
            // 
            this._sensor2.FormattingEnabled = true;
            this._sensor2.Location = new System.Drawing.Point(63, 52);
            this._sensor2.Name = "_sensor2";
            this._sensor2.Size = new System.Drawing.Size(134, 21);
            this._sensor2.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "Sensor 2";
            // 
            // btnPadraoMPortal
            // 
            this.btnPadraoMPortal.Location = new System.Drawing.Point(411, 4);
            this.btnPadraoMPortal.Name = "btnPadraoMPortal";
            this.btnPadraoMPortal.Size = new System.Drawing.Size(89, 23);
            this.btnPadraoMPortal.TabIndex = 28;
            this.btnPadraoMPortal.Text = "Padrão MPortal";
            this.btnPadraoMPortal.UseVisualStyleBackColor = true;
            this.btnPadraoMPortal.Click += new System.EventHandler(this.btnPadraoMPortal_Click);
            // 
            // _lblMensagemConfigurando
            // 
            this._lblMensagemConfigurando.AutoSize = true;
            this._lblMensagemConfigurando.Location = new System.Drawing.Point(9, 503);
            this._lblMensagemConfigurando.Name = "_lblMensagemConfigurando";
            this._lblMensagemConfigurando.Size = new System.Drawing.Size(70, 13);
            this._lblMensagemConfigurando.TabIndex = 34;
            this._lblMensagemConfigurando.Text = "Configurando";
            // 
            // _isDebug
            // 
            this._isDebug.AutoSize = true;
            this._isDebug.Enabled = false;
            this._isDebug.Location = new System.Drawing.Point(9, 70);
            this._isDebug.Name = "_isDebug";
            this._isDebug.Size = new System.Drawing.Size(88, 17);
            this._isDebug.TabIndex = 35;
            this._isDebug.Text = "Debug Mode";
            this._isDebug.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this._jammer);
            this.groupBox4.Controls.Add(this._isDebug);
            this.groupBox4.Controls.Add(this._nivelBloqueio);
            this.groupBox4.Location = new System.Drawing.Point(268, 132);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(232, 111);
            this.groupBox4.TabIndex = 36;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Adicionais";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this._sensor1);
            this.groupBox5.Controls.Add(this._sensor2);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Location = new System.Drawing.Point(268, 15);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(232, 111);
            this.groupBox5.TabIndex = 37;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Entradas";
            // 
            // _btnAtuador1
            // 
            this._btnAtuador1.Location = new System.Drawing.Point(716, 498);
            this._btnAtuador1.Name = "_btnAtuador1";
            this._btnAtuador1.Size = new System.Drawing.Size(75, 23);
            this._btnAtuador1.TabIndex = 38;
            this._btnAtuador1.Text = "Atuador 1";
            this._btnAtuador1.UseVisualStyleBackColor = true;
            this._btnAtuador1.Click += new System.EventHandler(this._btnAtuador1_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabConfigs);
            this.tabControl1.Controls.Add(this.tabDebugsGerais);
            this.tabControl1.Location = new System.Drawing.Point(12, 34);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(783, 457);
            this.tabControl1.TabIndex = 39;
            // 
            // tabConfigs
            // 
            this.tabConfigs.Controls.Add(this.groupBox7);
            this.tabConfigs.Controls.Add(this.groupBox1);
            this.tabConfigs.Controls.Add(this.grupoIP);
            this.tabConfigs.Controls.Add(this.groupBox5);
            this.tabConfigs.Controls.Add(this.groupBox3);
            this.tabConfigs.Controls.Add(this.groupBox4);
            this.tabConfigs.Controls.Add(this.groupBox2);
            this.tabConfigs.Location = new System.Drawing.Point(4, 22);
            this.tabConfigs.Name = "tabConfigs";
            this.tabConfigs.Padding = new System.Windows.Forms.Padding(3);
            this.tabConfigs.Size = new System.Drawing.Size(775, 431);
            this.tabConfigs.TabIndex = 0;
            this.tabConfigs.Text = "Configurações";
            this.tabConfigs.UseVisualStyleBackColor = true;
            // 
            // tabDebugsGerais
            // 
            this.tabDebugsGerais.Controls.Add(this.grupodebug);
            this.tabDebugsGerais.Location = new System.Drawing.Point(4, 22);
            this.tabDebugsGerais.Name = "tabDebugsGerais";
            this.tabDebugsGerais.Padding = new System.Windows.Forms.Padding(3);
            this.tabDebugsGerais.Size = new System.Drawing.Size(775, 431);
            this.tabDebugsGerais.TabIndex = 1;
            this.tabDebugsGerais.Text = "Debug";
            this.tabDebugsGerais.UseVisualStyleBackColor = true;
            // 
            // msgFormat_Binary
            // 
            this.msgFormat_Binary.AutoSize = true;
            this.msgFormat_Binary.Location = new System.Drawing.Point(9, 27);
            this.msgFormat_Binary.Name = "msgFormat_Binary";
            this.msgFormat_Binary.Size = new System.Drawing.Size(166, 17);
            this.msgFormat_Binary.TabIndex = 38;
            this.msgFormat_Binary.Text = "Enviar Mensagens em Binario";
            this.msgFormat_Binary.UseVisualStyleBackColor = true;
            // 
            // msgFormat_Odometer
            // 
            this.msgFormat_Odometer.AutoSize = true;
            this.msgFormat_Odometer.Checked = true;
            this.msgFormat_Odometer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.msgFormat_Odometer.Location = new System.Drawing.Point(9, 50);
            this.msgFormat_Odometer.Name = "msgFormat_Odometer";
            this.msgFormat_Odometer.Size = new System.Drawing.Size(111, 17);
            this.msgFormat_Odometer.TabIndex = 38;
            this.msgFormat_Odometer.Text = "Enviar Hodometro";
            this.msgFormat_Odometer.UseVisualStyleBackColor = true;
            // 
            // msgFormat_ValidGPS
            // 
            this.msgFormat_ValidGPS.AutoSize = true;
            this.msgFormat_ValidGPS.Checked = true;
            this.msgFormat_ValidGPS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.msgFormat_ValidGPS.Location = new System.Drawing.Point(9, 73);
            this.msgFormat_ValidGPS.Name = "msgFormat_ValidGPS";
            this.msgFormat_ValidGPS.Size = new System.Drawing.Size(137, 17);
            this.msgFormat_ValidGPS.TabIndex = 38;
            this.msgFormat_ValidGPS.Text = "Usar Ultimo GPS Válido";
            this.toolTipBox.SetToolTip(this.msgFormat_ValidGPS, "Caso o rastreador perca o sinal de GPS, por exemplo quando dormir, ele usará o ultimo valor válido");
            this.msgFormat_ValidGPS.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.msgFormat_Binary);
            this.groupBox7.Controls.Add(this.msgFormat_ValidGPS);
            this.groupBox7.Controls.Add(this.msgFormat_Odometer);
            this.groupBox7.Location = new System.Drawing.Point(268, 249);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(232, 111);
            this.groupBox7.TabIndex = 39;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Informações";
            // 
            // Inicial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 535);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this._btnAtuador1);
            this.Controls.Add(this._lblMensagemConfigurando);
            this.Controls.Add(this._serialAparelho);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnPadraoMPortal);
            this.Controls.Add(this.btnLer);
            this.Controls.Add(this.btnFechaPorta);
            this.Controls.Add(this.btnConfigurar);
            this.Controls.Add(this.lblPorta);
            this.Controls.Add(this.comboPortas);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Inicial";
            this.Text = "Configurador Skypatroll TT8750 Pluss";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grupoIP.ResumeLayout(false);
            this.grupoIP.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grupodebug.ResumeLayout(false);
            this._abasDebug.ResumeLayout(false);
            this._debugComandos.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabConfigs.ResumeLayout(false);
            this.tabDebugsGerais.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label _serialAparelho;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Button btnLer;
        public System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.ComboBox _tempoAteSleep;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox _tempoCom;
        public System.Windows.Forms.GroupBox grupoIP;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox _porta2;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox _ip2;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox _porta1;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox _ip1;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Label lblAPN;
        public System.Windows.Forms.Label lblSenha;
        public System.Windows.Forms.Label lblUsuario;
        public System.Windows.Forms.TextBox _apn;
        public System.Windows.Forms.TextBox _usuario;
        public System.Windows.Forms.TextBox _senha;
        public System.Windows.Forms.Button btnFechaPorta;
        public System.Windows.Forms.Button btnConfigurar;
        public System.Windows.Forms.Label lblPorta;
        public System.Windows.Forms.ComboBox comboPortas;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox _velocidade;
        private System.Windows.Forms.CheckBox _excesso_velocidade_ativar;
        private System.Windows.Forms.GroupBox grupodebug;
        private System.Windows.Forms.ListView listadebug;
        public System.Windows.Forms.ComboBox _tempoExcessoVelocidade;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox _jammer;
        private System.Windows.Forms.CheckBox _nivelBloqueio;
        public System.Windows.Forms.ComboBox _sensor1;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.ComboBox _sensor2;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Button btnPadraoMPortal;
        private System.Windows.Forms.Label _lblMensagemConfigurando;
        private System.Windows.Forms.CheckBox _isDebug;
        private System.Windows.Forms.TabControl _abasDebug;
        private System.Windows.Forms.TabPage _debugComandos;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label _debug_evento;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label _debug_dtgps;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label _debug_validade_gps;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label _debug_longitude;
        private System.Windows.Forms.Label _debug_latitude;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label _debug_proa;
        private System.Windows.Forms.Label _debug_velocidade;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label _debug_voltagem;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.ComboBox _tempoEmSleep;
        public System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button _btnAtuador1;
        private System.Windows.Forms.CheckBox _debug_bloqueio;
        private System.Windows.Forms.CheckBox _debug_ignicao;
        private System.Windows.Forms.Label _StatusGPRS;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label _StatusGPRS2;
        private System.Windows.Forms.Label _IpRastreador;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label _cgEER;
        private System.Windows.Forms.Label _defBy;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label _origSide;
        private System.Windows.Forms.Label _orignEnt;
        private System.Windows.Forms.Label _cEER;
        private System.Windows.Forms.ComboBox _ServidorIpCombo;
        private System.Windows.Forms.Label _ci;
        private System.Windows.Forms.Label _lac;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label _ip4_servidor;
        private System.Windows.Forms.Label _ip2_servidor;
        private System.Windows.Forms.Label _ip3_servidor;
        private System.Windows.Forms.Label _ip1_servidor;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label _senhaDebug;
        private System.Windows.Forms.Label _usuarioDebug;
        private System.Windows.Forms.Label _apnDebug;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabConfigs;
        private System.Windows.Forms.TabPage tabDebugsGerais;
        private System.Windows.Forms.CheckBox msgFormat_Odometer;
        private System.Windows.Forms.CheckBox msgFormat_Binary;
        private System.Windows.Forms.CheckBox msgFormat_ValidGPS;
        private System.Windows.Forms.ToolTip toolTipBox;
        private System.Windows.Forms.GroupBox groupBox7;
    }
}
