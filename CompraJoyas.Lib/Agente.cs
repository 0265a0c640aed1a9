/*
 * Plain data holder for an agent: an integer code and a name, which start as 0 and an empty
 * string.
 */
using System.Data.SqlClient;
using System.Transactions;

namespace CompraJoyas
{
  public class Agente
  {
    private int codigo;
    private string nombre;
    
    public  Agente() {
      codigo = 0;
      nombre = "";
    }
    public int Codigo
    {
      get { return codigo; }
      set { codigo = value; }
    }

    public string Nombre
    {
      get { return nombre; }
      set { nombre = value; }
    }
  }
}
