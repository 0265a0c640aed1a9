using System;
using System.Data;
using System.Data.SqlClient;

namespace CompraJoyas
{
    public class ConstApp
    {
        public enum TipoOpRegOp { Modificar }
    }

    public class DataRegOperaciones
    {
        /// <summary>
        /// Tipo is stored as the enum's integer (Modificar is 0). A null text or reference is
        /// stored as an empty string.
        /// </summary>
        public void Registrar(ConstApp.TipoOpRegOp tipo, int cod_Almacen, DateTime fecha, int agente, String texto, String referencia)
        {
            SqlCommand cmd = new SqlCommand("INSERT INTO RegOperaciones (Tipo, Cod_Almacen, Fecha, Agente, Texto, Referencia) "
                + "VALUES (@Tipo, @Cod_Almacen, @Fecha, @Agente, @Texto, @Referencia)", Configuracion.Instance().Conexion);
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.AddWithValue("@Tipo", (int)tipo);
            cmd.Parameters.AddWithValue("@Cod_Almacen", cod_Almacen);
            cmd.Parameters.AddWithValue("@Fecha", fecha);
            cmd.Parameters.AddWithValue("@Agente", agente);
            cmd.Parameters.AddWithValue("@Texto", (object)texto ?? "");
            cmd.Parameters.AddWithValue("@Referencia", (object)referencia ?? "");
            cmd.ExecuteNonQuery();
            cmd = null;
        }
    }
}
