/*
 * Plain data holder for one row built by DataPrestamosCompras.getSaldoAlmacenes: company code,
 * company name and decimal balance, each a bare get/set property.
 */
namespace CompraJoyas
{
    public class DataObjectSaldo
    {
        int cod_Empresa;
        decimal saldo;
        string nombre_Empresa;

        public int Cod_Empresa
        {
        	get { return cod_Empresa; }
	        set { cod_Empresa = value; }
        }

        public string Nombre_Empresa
        {
        	get { return nombre_Empresa; }
	        set { nombre_Empresa = value; }
        }

        public decimal Saldo
        {
        	get { return saldo; }
	        set { saldo = value; }
        }
    }
}
