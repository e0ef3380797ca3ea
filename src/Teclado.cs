/*
 * Drives a serial device: IniciarLeituraPortaCOM opens a port and hands incoming text to a
 * caller-supplied callback, and every output goes through EnviarCaractere, which writes only while
 * that port is open. Display commands are short sequences of two-character hexadecimal strings,
 * most beginning with "A0" and usually followed by a one-millisecond pause. GOTOLC turns a line (1
 * or 2) and a column (1 to 40) into a position code, and DISP_CHAR moves there and then sends a
 * character as its hex code. DISP, DISP_CENTER and LIMPA_LINHA build text output from DISP_CHAR.
 * The port and the callback are the two pieces of state shared by all methods, so a successful
 * start must come before any command can reach the device.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace DllTeclado
{
    public class Teclado
    {
        /// <summary>
        /// Set only by IniciarLeituraPortaCOM, which creates a new SerialPort on each call. It
        /// stays null until then, and EnviarCaractere's null check turns every command into a no-op
        /// before the first start. After PararLeituraPortaCOM it still refers to the closed port.
        /// </summary>
        private SerialPort porta;
        /// <summary>
        /// Assigned at the start of IniciarLeituraPortaCOM, before the port is opened, and read by
        /// Porta_DataReceived for each batch of incoming text. A null value is allowed: received
        /// data is then read and dropped.
        /// </summary>
        private Action<string> callback;
        /// <summary>
        /// The SerialPort is given only a name and a baud rate, so data bits, parity, stop bits and
        /// encoding keep their SerialPort defaults. The handler is attached only after Open
        /// returns, so a port that failed to open never passes data to the callback. Calling this
        /// again replaces both the callback and the port.
        /// </summary>
        public void IniciarLeituraPortaCOM(string portaCOM, int baudRate, Action<string> callback)
        {
            this.callback = callback;
            // A port opened by an earlier call is closed first, so it is not left held and reading.
            PararLeituraPortaCOM();
            // Device errors such as a missing or busy port appear in Open inside the try, not when
            // the object is constructed here.
            porta = new SerialPort(portaCOM, baudRate);

            try
            {
                // If Open throws, the message is printed and the exception is passed on to the
                // caller. porta then stays assigned but closed, and later sends are skipped by
                // EnviarCaractere.
                porta.Open();
                porta.DataReceived += Porta_DataReceived;
            }
            catch (Exception ex)
            {
                // Only the message is printed. The bare throw rethrows the same exception with its
                // stack trace, so the caller still sees the failure.
                Console.WriteLine($"Ocorreu um erro: {ex.Message}");
                throw;
            }
        }
        /// <summary>
        /// Closes the current port if there is one, but neither clears porta nor detaches the
        /// handler. Before any start, porta is null and nothing happens. Close on a port that is
        /// already closed returns without error.
        /// </summary>
        public void PararLeituraPortaCOM()
        {
            porta?.Close();
        }
        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread, so the callback runs off the
        /// caller's thread. It must marshal its own work if it touches UI or shared state.
        /// </summary>
        private void Porta_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // ReadExisting returns whatever is buffered at that moment. One event may carry part
            // of a message or several messages joined together, and the callback receives the raw
            // text with no framing.
            string dados = ((SerialPort)sender).ReadExisting();
            callback?.Invoke(dados); // Chama a função de callback com os dados recebidos
        }
        /// <summary>
        /// Every output of the class passes through here. Text is written only while the port
        /// exists and is open; otherwise it is dropped with no error, so commands sent before a
        /// successful start or after a stop have no effect. Any string is accepted, and a hex code
        /// such as "41" goes out as the two text characters '4' and '1' under the port's encoding,
        /// not as a single byte.
        /// </summary>
        public void EnviarCaractere(string caractere)
        {
            if (porta != null && porta.IsOpen)
            {
                porta.Write(caractere);
            }
        }
        /// <summary>
        /// Sends "A0" then "08" when habilita is 0, and "A0" then "0F" for any other value,
        /// negatives included. Unlike most commands here, no pause follows either string. The "0F"
        /// pair is the same one CURSOR_PISCANTE sends.
        /// </summary>
        public void C_DISPLAY(int habilita)
        {
            if (habilita == 0)
            {
                EnviarCaractere("A0");
                EnviarCaractere("08");
            }
            else
            {
                EnviarCaractere("A0");
                EnviarCaractere("0F");
            }
        }
        /// <summary>
        /// Each of the 40 DISP_CHAR calls sends five strings, each followed by a one-millisecond
        /// sleep. Clearing one line therefore costs 200 strings and at least 200 ms. For a line
        /// other than 1 or 2, GOTOLC sends nothing, but DISP_CHAR still sends "08", "20" and "09"
        /// forty times.
        /// </summary>
        public void LIMPA_LINHA(int linha)
        {
            // DISP never sends a space, so a space is written at each of the 40 display columns.
            for (int coluna = 1; coluna <= 40; coluna++)
            {
                DISP_CHAR(linha, coluna, " ");
            }
            // Finishes positioned at column 1 of the cleared line rather than at the column of the
            // last write.
            GOTOLC(linha, 1);
        }
        /// <summary>
        /// Alias with exactly the same behaviour as LIMPA_LINHA.
        /// </summary>
        public void CLR_LINE(int linha)
        {
            LIMPA_LINHA(linha);
        }
        /// <summary>
        /// Sends "09" then "AB" with no leading "A0". "09" is also the last string DISP_CHAR sends
        /// after each character.
        /// </summary>
        public void BACK_SPACE()
        {
            EnviarCaractere("09");
            Thread.Sleep(1);
            EnviarCaractere("AB");
            Thread.Sleep(1);
        }
        /// <summary>
        /// Sends "A0" then "01", each followed by a one-millisecond pause.
        /// </summary>
        public void CLD()
        {
            EnviarCaractere("A0");
            Thread.Sleep(1);
            EnviarCaractere("01");
            Thread.Sleep(1);
        }
        /// <summary>
        /// Sends the same "A0", "14" pair as INCREMENTA_CURSOR, so the two methods produce
        /// identical output.
        /// </summary>
        public void CURSOR_DIREITA()
        {
            
            EnviarCaractere("A0");
            Thread.Sleep(1);
            EnviarCaractere("14");
            Thread.Sleep(1);
        }
        /// <summary>
        /// Sends the same "A0", "10" pair as DECREMENTA_CURSOR.
        /// </summary>
        public void CURSOR_ESQUERDA()
        {
            EnviarCaractere("A0");
            Thread.Sleep(1);
            EnviarCaractere("10");
            Thread.Sleep(1);
        }
        public void DECREMENTA_CURSOR()
        {
            EnviarCaractere("A0");
            Thread.Sleep(1);  
            EnviarCaractere("10");
            Thread.Sleep(1);
        }
        public void INCREMENTA_CURSOR()
        {
            EnviarCaractere("A0");
            Thread.Sleep(1);
            EnviarCaractere("14");
            Thread.Sleep(1);
        }
        /// <summary>
        /// Sends "A0", "0C", the same pair as CURSOR_ESTATICO.
        /// </summary>
        public void C_CURSOR()
        {
            EnviarCaractere("A0");
            Thread.Sleep(1);
            EnviarCaractere("0C");
            Thread.Sleep(1);
        }
        /// <summary>
        /// Sends "A0", "0F" with pauses. C_DISPLAY with a nonzero value sends the same pair without
        /// them.
        /// </summary>
        public void CURSOR_PISCANTE()
        {
            EnviarCaractere("A0");
            Thread.Sleep(1);
            EnviarCaractere("0F");
            Thread.Sleep(1);
        }
        public void CURSOR_ESTATICO()
        {
            EnviarCaractere("A0");
            Thread.Sleep(1);
            EnviarCaractere("0C");
            Thread.Sleep(1);
        }
        /// <summary>
        /// Sends "A0", "80", exactly what GOTOLC(1, 1) sends.
        /// </summary>
        public void CURSOR_INICIO()
        {
            EnviarCaractere("A0");
            Thread.Sleep(1);
            EnviarCaractere("80");
            Thread.Sleep(1);
        }
        /// <summary>
        /// Both branches start with "A9" instead of "A0". Zero sends "16" second; any other value,
        /// negatives included, sends "45".
        /// </summary>
        public void ECO_SENHA(long habilita)
        {
            if (habilita == 0)
            {
                EnviarCaractere("A9");
                Thread.Sleep(1);
                EnviarCaractere("16");
                Thread.Sleep(1);
            }
            else
            {
                EnviarCaractere("A9");
                Thread.Sleep(1);
                EnviarCaractere("45");
                Thread.Sleep(1);
            }
        }
        public void GOTOLC(long linha, long coluna)
        {
            if (linha == 1)
            {
                // The switch works on the zero-based column: coluna - 1 is a long compared against
                // int case labels, so column 1 is case 0.
                switch (coluna - 1)
                {
                    case 0:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("80");
                        Thread.Sleep(1);
                        break; 
                    case 1:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("81");
                        Thread.Sleep(1);
                        break;
                    case 2:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("82");
                        Thread.Sleep(1);
                        break;
                    case 3:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("83");
                        Thread.Sleep(1);
                        break;
                    case 4:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("84");
                        Thread.Sleep(1);
                        break;
                    case 5:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("85");
                        Thread.Sleep(1);
                        break;
                    case 6:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("86");
                        Thread.Sleep(1);
                        break;
                    case 7:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("87");
                        Thread.Sleep(1);
                        break;
                    case 8:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("88");
                        Thread.Sleep(1);
                        break;
                    case 9:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("89");
                        Thread.Sleep(1);
                        break;
                    case 10:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("8A");
                        Thread.Sleep(1);
                        break;
                    case 11:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("8B");
                        Thread.Sleep(1);
                        break;    
                    case 12:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("8C");
                        Thread.Sleep(1);
                        break;
                    case 13:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("8D");
                        Thread.Sleep(1);
                        break;
                    case 14:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("8E");
                        Thread.Sleep(1);
                        break;
                    case 15:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("8F");
                        Thread.Sleep(1);
                        break;
                    case 16:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("90");
                        Thread.Sleep(1);
                        break;
                    case 17:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("91");
                        Thread.Sleep(1);
                        break;
                    case 18:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("92");            
                        Thread.Sleep(1);
                        break;
                    case 19:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);            
                        EnviarCaractere("93");
                        Thread.Sleep(1);
                        break;
                    case 20:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("94");
                        Thread.Sleep(1);
                        break;
                    case 21:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("95");
                        Thread.Sleep(1);
                        break;
                    case 22:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("96");
                        Thread.Sleep(1);
                        break;
                    case 23:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("97");
                        Thread.Sleep(1);
                        break;
                    case 24:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("98");
                        Thread.Sleep(1);
                        break;
                    case 25:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("99");
                        Thread.Sleep(1);
                        break;
                    case 26:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("9A");
                        Thread.Sleep(1);
                        break;
                    case 27:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("9B");
                        Thread.Sleep(1);
                        break;
                    case 28:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("9C");
                        Thread.Sleep(1);
                        break;
                    case 29:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("9D");
                        Thread.Sleep(1);
                        break;
                    case 30:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("9E");
                        Thread.Sleep(1);
                        break;
                    case 31:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("9F");
                        Thread.Sleep(1);
                        break;
                    // At column 33 the position code is itself "A0", so this case sends "A0" twice
                    // in a row.
                    case 32:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        break;
                    case 33:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("A1");
                        Thread.Sleep(1);
                        break;
                    case 34:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("A2");
                        Thread.Sleep(1);
                        break;
                    case 35:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("A3");
                        Thread.Sleep(1);
                        break;
                    case 36:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("A4");
                        Thread.Sleep(1);
                        break;
                    case 37:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("A5");
                        Thread.Sleep(1);
                        break;
                    case 38:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("A6");
                        Thread.Sleep(1);
                        break;
                    case 39:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("A7");
                        Thread.Sleep(1);
                        break;
                }                              
            }
            else if (linha == 2)
            {
                switch (coluna - 1)
                {
                    case 0:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("C1");                   
                        Thread.Sleep(1);
                        break;
                    case 1:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("C2");
                        Thread.Sleep(1);
                        break;
                    case 2:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("C3");
                        Thread.Sleep(1);
                        break;
                    case 3:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("C4");
                        Thread.Sleep(1);
                        break;
                    case 4:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("C5");                          
                        Thread.Sleep(1);
                        break;
                    case 5:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("C6");
                        Thread.Sleep(1);
                        break;
                    case 6:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("C7");
                        Thread.Sleep(1);
                        break;
                    case 7:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("C8");
                        Thread.Sleep(1);
                        break;
                    case 8:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("C9");
                        Thread.Sleep(1);
                        break;
                    case 9:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("CA");
                        Thread.Sleep(1);
                        break;
                    case 10:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("CB");
                        Thread.Sleep(1);
                        break;
                    case 11:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("CC");                        
                        Thread.Sleep(1);
                        break;    
                    case 12:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("CD");
                        Thread.Sleep(1);
                        break;
                    case 13:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("CE");
                        Thread.Sleep(1);
                        break;
                    case 14:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("CF");
                        Thread.Sleep(1);
                        break;
                    case 15:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("D0");
                        Thread.Sleep(1);
                        break;
                    case 16:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("D1");
                        Thread.Sleep(1);
                        break;
                    case 17:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("D2");
                        Thread.Sleep(1);
                        break;
                    case 18:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("D3");            
                        Thread.Sleep(1);
                        break;
                    case 19:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);            
                        EnviarCaractere("D4");
                        Thread.Sleep(1);
                        break;
                    case 20:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("D5");
                        Thread.Sleep(1);
                        break;
                    case 21:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("D6");
                        Thread.Sleep(1);
                        break;
                    case 22:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("D7");
                        Thread.Sleep(1);
                        break;
                    case 23:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("D8");
                        Thread.Sleep(1);
                        break;
                    case 24:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("D9");
                        Thread.Sleep(1);
                        break;
                    case 25:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("DA");
                        Thread.Sleep(1);
                        break;
                    case 26:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("DB");
                        Thread.Sleep(1);
                        break;
                    case 27:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("DC");
                        Thread.Sleep(1);
                        break;
                    case 28:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("DD");
                        Thread.Sleep(1);
                        break;
                    case 29:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("DE");
                        Thread.Sleep(1);
                        break;
                    case 30:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("DF");
                        Thread.Sleep(1);
                        break;
                    case 31:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("E0");
                        Thread.Sleep(1);
                        break;
                    case 32:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("E1");
                        Thread.Sleep(1);
                        break;
                    case 33:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("E2");
                        Thread.Sleep(1);
                        break;
                    case 34:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("E3");
                        Thread.Sleep(1);
                        break;
                    case 35:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("E4");
                        Thread.Sleep(1);
                        break;
                    case 36:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("E5");
                        Thread.Sleep(1);
                        break;
                    case 37:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("E6");
                        Thread.Sleep(1);
                        break;
                    case 38:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("E7");
                        Thread.Sleep(1);
                        break;
                    case 39:
                        EnviarCaractere("A0");
                        Thread.Sleep(1);
                        EnviarCaractere("E8");
                        Thread.Sleep(1);
                        break;
                }                           
            }                       
        }
        /// <summary>
        /// A null texto throws on texto.Length before anything is sent. For a 41-character text,
        /// (40 - 41) / 2 truncates toward zero to 0, so the text still starts at column 1.
        /// </summary>
        public void DISP_CENTER(long linha, string texto)
        {
            // Integer division rounds the free columns on the left down, and columns count from 1.
            // For "OLA" (length 3), (40 - 3) / 2 + 1 = 19, and DISP starts at column 19. Text longer
            // than 40 characters does not fit, so some of its characters land on columns GOTOLC has
            // no case for.
            int coluna = (40 - texto.Length) / 2 + 1;
            // Prints the computed start column to the console on every call.
            Console.WriteLine(coluna);
            DISP(linha, coluna, texto);
        }
        /// <summary>
        /// Writes texto one character per column, starting at coluna. Spaces send nothing and only
        /// advance the column, so whatever was already shown there stays: DISP(1, 5, "A B") writes
        /// 'A' at column 5, leaves column 6 as it was and writes 'B' at column 7. An empty string
        /// sends nothing, and a null one throws in the foreach. Characters past column 40 reach
        /// GOTOLC with no matching case.
        /// </summary>
        public void DISP(long linha, long coluna, string texto)
        {
            long cursor = coluna;
            foreach (var c in texto)
            {
                if (c == ' ')
                {
                    cursor += 1;
                }
                else
                {
                    DISP_CHAR(linha, cursor, c.ToString());
                    cursor += 1;
                }
            }
        }
        /// <summary>
        /// texto must be exactly one character, because Convert.ToChar(string) throws on null or on
        /// any other length; DISP always passes a single character. The sequence sent is: move with
        /// GOTOLC, then "08", then the character's hex code, then "09".
        /// </summary>
        public void DISP_CHAR(long linha, long coluna, string texto)
        {         
            GOTOLC(linha, coluna);
            EnviarCaractere("08");
            // The char converts to its UTF-16 code value, so "A" gives 65.
            int valor = Convert.ToChar(texto);
            // "X2" gives uppercase hex with at least two digits: 65 becomes "41" and a space
            // becomes "20". A code above 0xFF, such as '€' (8364), gives four digits ("20AC"), so
            // the string sent is longer than two characters.
            string hexadecimal = valor.ToString("X2");
            // Echoes each hex code to the console with no separator or newline.
            Console.Write(hexadecimal);
            Thread.Sleep(1);
            // Goes out through EnviarCaractere, so with the port closed nothing is sent, but the
            // console still shows the code.
            EnviarCaractere(hexadecimal);
            Thread.Sleep(1);
            EnviarCaractere("09");
            Thread.Sleep(1);
        }
        /// <summary>
        /// Prints received text to the console. It matches the Action&lt;string&gt; signature that
        /// IniciarLeituraPortaCOM expects, though nothing in this class calls it or passes it as
        /// the callback.
        /// </summary>
        public void ReceberDados(string dadosRecebidos)
        {
            Console.WriteLine($"Dados recebidos: {dadosRecebidos}");
        }
    }
}
