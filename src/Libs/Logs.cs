using System;
using System.IO;

namespace Evletec.Libs
{
    /// <summary>
    /// Text logs beside the program: each name has its own file, Log_&lt;name&gt;.log, one
    /// timestamped line per entry.
    /// </summary>
    public static class Logs
    {
        static readonly object trava = new object();

        public static void GeraArquivo(string texto, string nome)
        {
            string arquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, String.Format("Log_{0}.log", nome));
            lock (trava)
            {
                File.AppendAllText(arquivo, String.Format("{0:dd/MM/yyyy HH:mm:ss} {1}{2}", DateTime.Now, texto, Environment.NewLine));
            }
        }

        public static void GravaExcessao(Exception ex, string texto)
        {
            GeraArquivo(String.Format("{0} {1}", texto, ex), "Excessao");
        }
    }
}
