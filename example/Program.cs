/*
 * Opens the keyboard on the port path in the first argument, prints received keys, writes two
 * display lines and stops on Enter.
 */
using System;
using DllTeclado;

// Uso: dotnet run --project example -- /tmp/ttyTeclado
Teclado teclado = new Teclado();
teclado.IniciarLeituraPortaCOM(args[0], 9600, teclado.ReceberDados);
teclado.CLD();
teclado.DISP_CENTER(1, "DllTeclado");
teclado.DISP(2, 1, "Digite no terminal");
Console.WriteLine();
Console.WriteLine("Tecle Enter para sair.");
Console.ReadLine();
teclado.PararLeituraPortaCOM();
