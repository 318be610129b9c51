// Stand-in for the tracker at the other end of the serial line, for the tests alone: it takes the place of
// the stream inside Mono's SerialPort, records what the form writes and hands back what a test makes arrive.
// No real port is opened.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using Evletec.Configuradores.TT8750.Telas;

namespace Evletec.Configuradores.TT8750.Tests
{
    class Rastreador : RealProxy
    {
        const BindingFlags Membros = BindingFlags.Instance | BindingFlags.NonPublic;

        public readonly List<string> Escritos = new List<string>();
        readonly StringBuilder chegando = new StringBuilder();

        Rastreador() : base(typeof(SerialPort).Assembly.GetType("System.IO.Ports.ISerialStream")) { }

        /// <summary>Gives the form a port that counts as open, with this stand-in at its other end.</summary>
        public static Rastreador Conecta(Inicial form)
        {
            var rastreador = new Rastreador();
            var porta = new SerialPort();
            typeof(SerialPort).GetField("stream", Membros).SetValue(porta, rastreador.GetTransparentProxy());
            typeof(SerialPort).GetField("is_open", Membros).SetValue(porta, true);
            Formulario.DefineCampo(form, "porta", porta);
            return rastreador;
        }

        public void Envia(string texto)
        {
            lock (chegando) chegando.Append(texto);
        }

        public override IMessage Invoke(IMessage mensagem)
        {
            var chamada = (IMethodCallMessage)mensagem;
            var args = chamada.Args;
            object retorno = null;
            lock (chegando)
            {
                switch (chamada.MethodName)
                {
                    case "Write":
                        Escritos.Add(Encoding.ASCII.GetString((byte[])args[0], (int)args[1], (int)args[2]).TrimEnd());
                        break;
                    case "get_BytesToRead":
                        retorno = chegando.Length;
                        break;
                    case "Read":
                        int n = Math.Min(chegando.Length, (int)args[2]);
                        Encoding.ASCII.GetBytes(chegando.ToString(0, n), 0, n, (byte[])args[0], (int)args[1]);
                        chegando.Remove(0, n);
                        retorno = n;
                        break;
                }
            }
            var tipo = ((MethodInfo)chamada.MethodBase).ReturnType;
            if (retorno == null && tipo != typeof(void) && tipo.IsValueType)
                retorno = Activator.CreateInstance(tipo);
            return new ReturnMessage(retorno, args, args.Length, chamada.LogicalCallContext, chamada);
        }
    }
}
