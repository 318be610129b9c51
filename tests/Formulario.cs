/*
 * Reflection helpers let the tests read and set the main window's private fields and controls,
 * call its private handlers, capture message boxes and read log files. Campo, DefineCampo and
 * Chama look members up by name on Inicial, non-public ones included. If a name doesn't match,
 * GetField or GetMethod returns null and the call throws NullReferenceException. Recebe and
 * Pendentes feed received text in and read the queue of commands waiting to be sent, in the shape
 * the program uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Evletec.Configuradores.TT8750.Telas;

namespace Evletec.Configuradores.TT8750.Tests
{
    /// <summary>
    /// Reaches the main window's private handlers and fields, as the program joins them.
    /// </summary>
    static class Formulario
    {
        const BindingFlags Membros = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Campo<T>(Inicial form, string nome)
        {
            return (T)typeof(Inicial).GetField(nome, Membros).GetValue(form);
        }

        public static string Texto(Inicial form, string controle)
        {
            return Campo<Control>(form, controle).Text;
        }

        public static void DefineCampo(Inicial form, string nome, object valor)
        {
            typeof(Inicial).GetField(nome, Membros).SetValue(form, valor);
        }

        public static object Chama(Inicial form, string metodo, params object[] argumentos)
        {
            return typeof(Inicial).GetMethod(metodo, Membros).Invoke(form, argumentos);
        }

        public static void Clica(Inicial form, string handler)
        {
            // Handlers get a null sender and EventArgs.Empty, so only handlers that ignore both
            // can be driven this way.
            Chama(form, handler, null, EventArgs.Empty);
        }

        /// <summary>One chunk from the tracker, trimmed as sp_DataReceived hands it on.</summary>
        public static void Recebe(Inicial form, string chunk)
        {
            // si_DataReceived is handed text that is already trimmed at both ends.
            Chama(form, "si_DataReceived", chunk.Trim());
        }

        public static List<string> Pendentes(Inicial form)
        {
            // ToArray takes a snapshot, so the returned list doesn't change when the window queues
            // more commands. Trailing CR and LF are dropped from each entry.
            return Campo<List<string>>(form, "comandosPendentes").ToArray().Select(c => c.TrimEnd('\r', '\n')).ToList();
        }

        /// <summary>Runs the action, closes every message box it shows and returns their texts.</summary>
        public static List<string> Mensagens(Action acao)
        {
            var textos = new List<string>();
            // A Windows Forms timer ticks on the UI thread, and the modal box's own message loop
            // keeps dispatching those ticks. The tick can therefore close the box and let acao
            // return.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the matches first, since closing a form changes
                    // Application.OpenForms during the loop. Boxes are found by type name
                    // MessageBoxForm, and their text is read from the private msgbox_text field.
                    foreach (var caixa in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        textos.Add((string)caixa.GetType().GetField("msgbox_text", Membros).GetValue(caixa));
                        caixa.Close();
                    }
                };
                timer.Start();
                acao();
            }
            return textos;
        }

        public static string Log(string nome)
        {
            string arquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log_" + nome + ".log");
            // A missing file reads as empty, so callers can take the text an action added with
            // Substring(before.Length).
            return File.Exists(arquivo) ? File.ReadAllText(arquivo) : string.Empty;
        }
    }
}
