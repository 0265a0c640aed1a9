using System;
using System.Collections.Generic;

namespace CompraJoyas
{
    /// <summary>
    /// Detalles and Pagos start as empty lists and are never null. Tipo is 0 for a purchase, 1 for
    /// a deposit and 2 for a withdrawal. NoFicha -1 keeps a ticket out of listings, and 0 means it
    /// has no ficha yet.
    /// </summary>
    public class DataTicket
    {
        public int Codigo { get; set; }
        public int Cod_almacen { get; set; }
        public int Tipo { get; set; }
        public int NoSobre { get; set; }
        public int NoFicha { get; set; }
        public int PeriodoFicha { get; set; }
        public int Asiento { get; set; }
        public int CodigoPostal { get; set; }
        public int Referencia { get; set; }
        public int Agente { get; set; }
        public DateTime Fecha { get; set; }
        public decimal Total { get; set; }
        public String NIF { get; set; }
        public String Tag { get; set; }
        public List<DataTicketLinea> Detalles { get; set; }
        public List<DataTicketPago> Pagos { get; set; }

        public DataTicket()
        {
            Detalles = new List<DataTicketLinea>();
            Pagos = new List<DataTicketPago>();
        }
    }
}
