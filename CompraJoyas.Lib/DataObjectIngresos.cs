/*
 * Plain data holder pairing a company code with a date, an amount (Importe) and a balance (Saldo);
 * each property only gets or sets its own field, with no checks or database access.
 */
using System;

namespace CompraJoyas
{
    public class DataObjectIngresos
    {
        int cod_Empresa;
        DateTime fecha;
        decimal importe;
        decimal saldo;

        public int Cod_Empresa
        {
            get { return cod_Empresa; }
            set { cod_Empresa = value; }
        }

        public DateTime Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }

        public decimal Importe
        {
            get { return importe; }
            set { importe = value; }
        }

        public decimal Saldo
        {
            get { return saldo; }
            set { saldo = value; }
        }
    }
}
