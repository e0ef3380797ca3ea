/*
 * Drives Teclado over a socat pseudo-terminal pair and checks the exact character stream that the
 * other end reads. Each test builds its own Terminal, calls commands, then reads a fixed number of
 * characters. The expected strings pin the protocol: fixed four-character commands, cursor
 * positions derived from line and column, and characters sent as their ASCII hex between 08 and
 * 09.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DllTeclado.Tests
{
    public class TecladoTests
    {
        /// <summary>
        /// Lets each theory row pick its action by name; a row whose name is not a key here would
        /// throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<string, Action<Teclado>> Comandos = new()
        {
            ["C_DISPLAY(0)"] = t => t.C_DISPLAY(0),
            ["C_DISPLAY(1)"] = t => t.C_DISPLAY(1),
            ["CLD"] = t => t.CLD(),
            ["BACK_SPACE"] = t => t.BACK_SPACE(),
            ["CURSOR_DIREITA"] = t => t.CURSOR_DIREITA(),
            ["INCREMENTA_CURSOR"] = t => t.INCREMENTA_CURSOR(),
            ["CURSOR_ESQUERDA"] = t => t.CURSOR_ESQUERDA(),
            ["DECREMENTA_CURSOR"] = t => t.DECREMENTA_CURSOR(),
            ["C_CURSOR"] = t => t.C_CURSOR(),
            ["CURSOR_ESTATICO"] = t => t.CURSOR_ESTATICO(),
            ["CURSOR_PISCANTE"] = t => t.CURSOR_PISCANTE(),
            ["CURSOR_INICIO"] = t => t.CURSOR_INICIO(),
            ["ECO_SENHA(0)"] = t => t.ECO_SENHA(0),
            ["ECO_SENHA(1)"] = t => t.ECO_SENHA(1),
        };

        /// <summary>
        /// Aliases expect the same tokens: CURSOR_DIREITA and INCREMENTA_CURSOR give A014,
        /// CURSOR_ESQUERDA and DECREMENTA_CURSOR give A010, C_CURSOR and CURSOR_ESTATICO give A00C,
        /// and C_DISPLAY(1) matches CURSOR_PISCANTE.
        /// </summary>
        [Theory]
        [InlineData("C_DISPLAY(0)", "A008")]
        [InlineData("C_DISPLAY(1)", "A00F")]
        [InlineData("CLD", "A001")]
        [InlineData("BACK_SPACE", "09AB")]
        [InlineData("CURSOR_DIREITA", "A014")]
        [InlineData("INCREMENTA_CURSOR", "A014")]
        [InlineData("CURSOR_ESQUERDA", "A010")]
        [InlineData("DECREMENTA_CURSOR", "A010")]
        [InlineData("C_CURSOR", "A00C")]
        [InlineData("CURSOR_ESTATICO", "A00C")]
        [InlineData("CURSOR_PISCANTE", "A00F")]
        [InlineData("CURSOR_INICIO", "A080")]
        [InlineData("ECO_SENHA(0)", "A916")]
        [InlineData("ECO_SENHA(1)", "A945")]
        public void ComandoFixoEnviaSeusDoisTokens(string comando, string esperado)
        {
            using var terminal = new Terminal();
            Comandos[comando](terminal.Teclado);
            // Ler returns once the expected length has arrived, so any output sent after that is
            // not checked.
            Assert.Equal(esperado, terminal.Ler(esperado.Length));
        }

        [Fact]
        public void EnviarCaractereEnviaOToken()
        {
            using var terminal = new Terminal();
            terminal.Teclado.EnviarCaractere("80");
            Assert.Equal("80", terminal.Ler(2));
        }

        [Fact]
        public void TeclasChegamAoCallback()
        {
            string recebido = "";
            using var terminal = new Terminal(dados => recebido += dados);
            terminal.Escrever("12#");
            Assert.True(Terminal.Aguardar(() => recebido == "12#"), recebido);
        }

        [Fact]
        public void PararLeituraFechaAPortaEDescartaOEnvio()
        {
            using var terminal = new Terminal();
            terminal.Teclado.EnviarCaractere("A0");
            terminal.Teclado.PararLeituraPortaCOM();
            // This is sent while the port is closed; if it got through, the read below would start
            // with A080 instead of A001.
            terminal.Teclado.EnviarCaractere("80");
            // The callback is null because this test only checks sending.
            terminal.Teclado.IniciarLeituraPortaCOM(terminal.PortaTeclado, 9600, null);
            terminal.Teclado.EnviarCaractere("01");
            Assert.Equal("A001", terminal.Ler(4));
        }

        [Fact]
        public void GotolcPosicionaNasDuasLinhas()
        {
            using var terminal = new Terminal();
            terminal.Teclado.GOTOLC(1, 11);
            terminal.Teclado.GOTOLC(2, 40);
            Assert.Equal("A08AA0E8", terminal.Ler(8));
        }

        [Fact]
        public void GotolcForaDasLinhasEColunasNaoEnviaNada()
        {
            using var terminal = new Terminal();
            terminal.Teclado.GOTOLC(0, 1);
            terminal.Teclado.GOTOLC(3, 1);
            terminal.Teclado.GOTOLC(1, 0);
            terminal.Teclado.GOTOLC(1, 41);
            terminal.Teclado.GOTOLC(2, 0);
            terminal.Teclado.GOTOLC(2, 41);
            // CLD acts as a marker: lines outside 1–2 and columns outside 1–40 must send nothing,
            // so the first four characters read are its A001.
            terminal.Teclado.CLD();
            Assert.Equal("A001", terminal.Ler(4));
        }

        [Fact]
        public void DispEscreveCadaCaractereNaSuaColunaEPulaEspacos()
        {
            using var terminal = new Terminal();
            terminal.Teclado.DISP(1, 1, "A B");
            terminal.Teclado.DISP_CHAR(2, 1, "Z");
            Assert.Equal("A080084109A082084209A0C1085A09", terminal.Ler(30));
        }

        [Fact]
        public void LimpaLinhaEscreveUmEspacoEmCadaColuna()
        {
            using var terminal = new Terminal();
            terminal.Teclado.LIMPA_LINHA(1);
            terminal.Teclado.CLR_LINE(2);
            string esperado = Espacos(0x80) + "A080" + Espacos(0xC1) + "A0C1";
            Assert.Equal(esperado, terminal.Ler(esperado.Length));
        }

        /// <summary>
        /// Each column takes ten characters, so a whole line is 400.
        /// </summary>
        private static string Espacos(int primeiraColuna) =>
            string.Concat(Enumerable.Range(primeiraColuna, 40).Select(c => $"A0{c:X2}082009"));

        [Fact]
        public void DispCenterCentraOTextoAPartirDaColunaUm()
        {
            using var terminal = new Terminal();
            terminal.Teclado.DISP_CENTER(1, "OLA");
            // For OLA, (40 − 3) / 2 = 18 with integer division, so the text starts at column 19,
            // which is position 80 + 12 = 92.
            Assert.Equal("A092084F09A093084C09A094084109", terminal.Ler(30));
            terminal.Teclado.DISP_CENTER(1, new string('X', 40));
            // Forty characters leave no margin, so the text starts at column 1, A080, with X as
            // 58. The 400 covers 40 characters of 10 each.
            Assert.StartsWith("A080085809", terminal.Ler(400));
        }
    }
}
