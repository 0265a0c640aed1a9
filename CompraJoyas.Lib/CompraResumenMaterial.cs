/*
 * Holds one material's type code, price, weight and optional name; the parameterless constructor
 * leaves the numbers at zero and the name null, while the other sets everything except the name.
 */
using System;

namespace CompraJoyas
{
    public class CompraResumenMaterial
    {
        private int tipo;
        private decimal precio;
        private decimal peso;

        public CompraResumenMaterial()
        {
        }

        public CompraResumenMaterial(int tipo, decimal precio, decimal peso)
        {
            this.tipo = tipo;
            this.precio = precio;
            this.peso = peso;
        }

        public int Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }

        public decimal Precio
        {
            get { return precio; }
            set { precio = value; }
        }

        public decimal Peso
        {
            get { return peso; }
            set { peso = value; }
        }

        public String Nombre { get; set; }
    }
}
