/*
 * Holds one material's settings as plain properties: code, description, display order, price,
 * state, article code, IgnorarEnFicha flag, classification and a quick-access text. ToString
 * returns the description, so list controls show it. The shorter constructors leave the fields
 * they do not take at their defaults.
 */
using System.Data.SqlClient;

namespace CompraJoyas
{
    public class Material
    {
        private int codigo;
        private string descripcion;
        private int orden;
        private decimal precio;
        private int estado;
        private int tisa_CodArticulo ;
        private bool ignorarEnFicha ;
        private int clasificacion;
        public string AccesoRapido { get { return accesoRapido; } set { accesoRapido = value; } }
        /// <summary>
        /// Starts as empty text, so AccesoRapido is not null for objects built without a value.
        /// </summary>
        private string accesoRapido ="";

        public Material() { }
        /// <summary>
        /// Sets only order and description; code, price, article code and classification stay 0,
        /// and IgnorarEnFicha stays false.
        /// </summary>
        public Material(int Orden, string Descripcion)
        {
            descripcion = Descripcion; orden = Orden;
        }
        public Material(int Orden, string Descripcion,
            int Codigo, decimal Precio, string accesoRapido, int tisa_CodArticulo,
            bool ignorarEnF, int clasificacion)
        {
            descripcion = Descripcion; orden = Orden; codigo = Codigo; precio = Precio; estado = Estado; 
            this.accesoRapido = accesoRapido; this.tisa_CodArticulo = tisa_CodArticulo;
            IgnorarEnFicha   = ignorarEnF;
            this.clasificacion = clasificacion;
        }
        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }
        public string Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }
        public int Orden
        {
            get { return orden; }
            set { orden = value; }
        }
        public decimal Precio
        {
            get { return precio; }
            set { precio = value; }
        }
        public int Estado
        {
            get { return estado; }
            set { estado = value; }
        }
        public int Tisa_CodArticulo
        {
            get { return tisa_CodArticulo; }
            set { tisa_CodArticulo = value; }
        }
        public bool IgnorarEnFicha
        {
            get { return ignorarEnFicha; }
            set { ignorarEnFicha = value; }
        }
        public int Clasificacion
        {
            get { return clasificacion; }
            set { clasificacion = value; }
        }
        public override string ToString()
        {
            return descripcion;
        }
    }


}
