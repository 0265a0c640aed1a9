using System;

namespace CompraJoyas
{
    /// <summary>
    /// Plain data holder for one ticket line; no values are checked here.
    /// </summary>
    public class DataTicketLinea
    {
        public int Num_linea { get; set; }
        public int Tipo { get; set; }
        public String Tipo_nombre { get; set; }
        public int Clasificacion { get; set; }
        public decimal Peso { get; set; }
        public decimal Importe { get; set; }
        public bool IgnorarEnFicha { get; set; }
    }
}
