/*
 * Gives each test a live serial link to Teclado. The constructor starts socat, waits for both link
 * files, opens the terminal side, and starts Teclado reading its side with the optional callback.
 * Tests then send keys toward Teclado with Escrever or read what it sent with Ler, and Aguardar is
 * the shared polling wait. Dispose tears this down and removes the temporary folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace DllTeclado.Tests
{
    // A socat pair in a fresh folder: Teclado opens end "a", the terminal's SerialPort end "b".
    public sealed class Terminal : IDisposable
    {
        public readonly string Pasta = Directory.CreateTempSubdirectory("teclado").FullName;
        public readonly Teclado Teclado = new Teclado();
        public string PortaTeclado => Path.Combine(Pasta, "a");
        private readonly Process socat;
        private readonly SerialPort porta;

        public Terminal(Action<string> callback = null)
        {
            string portaTerminal = Path.Combine(Pasta, "b");
            socat = Process.Start("socat",
                $"pty,raw,echo=0,link={PortaTeclado} pty,raw,echo=0,link={portaTerminal}");
            // The links appear only once socat has created them, and neither port can be opened
            // before both exist.
            Aguardar(() => File.Exists(PortaTeclado) && File.Exists(portaTerminal));
            porta = new SerialPort(portaTerminal, 9600);
            porta.Open();
            Teclado.IniciarLeituraPortaCOM(PortaTeclado, 9600, callback);
        }

        /// <summary>
        /// Polls every 10 ms for up to 5 seconds and then evaluates the condition once more. A
        /// timeout therefore returns false instead of throwing.
        /// </summary>
        public static bool Aguardar(Func<bool> condicao)
        {
            var relogio = Stopwatch.StartNew();
            while (!condicao() && relogio.Elapsed < TimeSpan.FromSeconds(5))
            {
                Thread.Sleep(10);
            }
            return condicao();
        }

        // What the terminal has received, once `tamanho` characters arrived or 5 seconds passed.
        public string Ler(int tamanho)
        {
            var recebido = new StringBuilder();
            // Each poll appends whatever has arrived. The result can be shorter than tamanho after
            // a timeout, or longer if more came in one read.
            Aguardar(() => recebido.Append(porta.ReadExisting()).Length >= tamanho);
            return recebido.ToString();
        }

        public void Escrever(string texto) => porta.Write(texto);

        /// <summary>
        /// The terminal side and Teclado close before socat is killed, and socat must exit before
        /// the folder holding its links is deleted.
        /// </summary>
        public void Dispose()
        {
            porta.Close();
            Teclado.PararLeituraPortaCOM();
            socat.Kill();
            socat.WaitForExit();
            Directory.Delete(Pasta, true);
        }
    }
}
