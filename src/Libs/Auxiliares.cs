using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Evletec.Libs
{
    public static class Auxiliares
    {
        /// <summary>
        /// The integer in a reply field or a text box, surrounding spaces ignored. Text that is
        /// no number gives 0.
        /// </summary>
        public static int ToInt(string valor)
        {
            int resultado;
            return int.TryParse(valor, out resultado) ? resultado : 0;
        }

        /// <summary>
        /// Turns hex text such as "00C3", quotes and spaces around it ignored, into its bytes.
        /// </summary>
        public static byte[] ToBytes(string hex)
        {
            hex = hex.Trim().Trim('"');
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// Reads the bytes as one big-endian number.
        /// </summary>
        public static int BytesToInt(byte[] bytes)
        {
            int resultado = 0;
            foreach (byte b in bytes)
            {
                resultado = (resultado << 8) | b;
            }
            return resultado;
        }

        /// <summary>
        /// Runs the action on the control's thread.
        /// </summary>
        public static void InvokeIfRequired(Control controle, MethodInvoker acao)
        {
            if (controle.InvokeRequired)
            {
                controle.Invoke(acao);
            }
            else
            {
                acao();
            }
        }

        public static bool ValidaExpressao(string texto, string expressao)
        {
            return Regex.IsMatch(texto, expressao);
        }

        /// <summary>
        /// The value with the given bit position (a Bits member) set.
        /// </summary>
        public static int MarcarBits(int valor, int bit)
        {
            return valor | (1 << bit);
        }
    }
}
