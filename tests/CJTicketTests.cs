/*
 * Composes the printed text of a deposit ticket from the PRTicket.XML template in the build output
 * folder. ComponerTicket takes that template, a DataTicket with its lines and payments and the
 * shop's DataParametros, and returns one string per printed line. The test then checks the
 * heading, the line layout, the Spanish number format and the payment name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CJTicket;
using CompraJoyas;
using Xunit;

namespace CompraJoyas.Tests
{
    public class CJTicketTests
    {
        [Fact]
        public void ImpTicket_ComponeDepositoConSusLineas()
        {
            DataTicket ticket = new DataTicket { Codigo = 41, Tipo = 1, NoSobre = 7, NIF = "12345678Z", Total = 1234.5m, Fecha = new DateTime(2026, 12, 10, 9, 5, 0) };
            ticket.Detalles.Add(new DataTicketLinea { Tipo_nombre = "ORO 18K MUY LARGO DE VERDAD", Peso = 12.5m, Importe = 1000m });
            ticket.Detalles.Add(new DataTicketLinea { Tipo_nombre = "PLATA", Peso = 3m, Importe = 234.5m });
            ticket.Pagos.Add(new DataTicketPago { IdTipoPago = 1, Valor = 1234.5m });
            DataParametros tienda = new DataParametros { NombreEmpresa = "Joyería Centro", NIF = "B12345678" };

            // The template is read from the test's base directory, so PRTicket.XML must be copied
            // to the build output.
            List<string> lineas = ImpTicket.ComponerTicket(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PRTicket.XML")), ticket, tienda);

            Assert.Equal("Joyería Centro", lineas[0]);
            Assert.Contains("DEPOSITO", lineas);
            Assert.Contains("Sobre nº: 7", lineas);
            // The description is cut to fit its column ("...DE VERDAD" is lost). Weights and
            // amounts are right-aligned in Spanish format, with a comma for decimals and a dot for
            // thousands: 1000 becomes "1.000,00".
            Assert.Contains(" 1 ORO 18K MUY LARGO    12,50   1.000,00", lineas);
            Assert.Contains(" 2 PLATA                 3,00     234,50", lineas);
            Assert.Contains("TOTAL:                          1.234,50", lineas);
            // Payment type 1 is printed as "Cheque".
            Assert.Contains("Forma de pago: Cheque", lineas);
            Assert.Contains("Fecha: 10/12/2026 09:05", lineas);
        }
    }
}
