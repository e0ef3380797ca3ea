/*
 * Checks what Teclado prints to the console: received keys through ReceberDados, and an error
 * message when the port cannot be opened. The constructor runs once per test and gives each test a
 * fresh StringWriter as Console.Out.
 */
using System;
using System.IO;
using Xunit;

namespace DllTeclado.Tests
{
    // The only tests that swap Console.Out; xunit runs the tests of one class one at a time.
    public class ConsoleTests
    {
        private readonly StringWriter saida = new StringWriter();

        public ConsoleTests() => Console.SetOut(saida);

        [Fact]
        public void ReceberDadosImprimeAsTeclasRecebidas()
        {
            var teclado = new Teclado();
            using var terminal = new Terminal(teclado.ReceberDados);
            terminal.Escrever("12#");
            Assert.True(Terminal.Aguardar(() => saida.ToString().Contains("Dados recebidos: 12#")), saida.ToString());
        }

        [Fact]
        public void PortaInexistenteImprimeOErroRepassaAExcecaoEDescartaOsEnvios()
        {
            var teclado = new Teclado();
            Assert.ThrowsAny<Exception>(() => teclado.IniciarLeituraPortaCOM("/nao/existe/ttyTeclado", 9600, teclado.ReceberDados));
            Assert.Contains("Ocorreu um erro:", saida.ToString());
            // After the failed open, CLD must return without throwing, since the test expects
            // sends to be dropped while no port is open.
            teclado.CLD();
        }
    }
}
