using System;

namespace CompraJoyas
{
    public class DataTicketPago
    {
        /* tipos de pago de wpfPagos: 0 Efectivo, 1 Cheque, 2 Transferencia */
        static readonly String[] nombres = { "Efectivo", "Cheque", "Transferencia" };

        public int IdTipoPago { get; set; }
        public decimal Valor { get; set; }
        public String Concepto { get; set; }

        public String Nombre
        {
            // Any IdTipoPago outside 0..2 gives an empty name instead of throwing.
            get { return IdTipoPago >= 0 && IdTipoPago < nombres.Length ? nombres[IdTipoPago] : ""; }
        }

        /* cuenta del HABER del asiento del ticket: la caja de la tienda en efectivo, la del banco (ini) en otro caso */
        public String Cuenta
        {
            get
            {
                // Cash (0) always uses the stored parameter. Other types use the configured
                // account unless it is empty.
                if (IdTipoPago != 0 && Configuracion.Instance().CtaTicket_Haber != "")
                    return Configuracion.Instance().CtaTicket_Haber;
                // Parameters are loaded again from the statistics store on every read of Cuenta.
                DataParametros prm = new DataParametros();
                prm.Cargar(Configuracion.Instance().AlmacenEstadisticas);
                return prm.TisaCon_TicketHaber;
            }
        }
    }
}
