using System;
using System.Data;
using System.Data.SqlClient;

namespace CompraJoyas
{
    /* Retiradas de deposito: el cliente recupera el material de un ticket de deposito */
    public class DataRDepositoAdmin : DataDocAdmin
    {
        public DataRDepositoAdmin()
        {
        }

        /// <summary>
        /// The code is the store's highest RDeposito code plus one. The agent defaults to the
        /// current one when it is 0.
        /// </summary>
        public override int Salvar(DataTicket ticket)
        {
            DataParametros Prm = new DataParametros();
            Prm.Cargar(Configuracion.Instance().AlmacenEstadisticas);

            ticket.Codigo = getNoUltimoTicket(ticket.Cod_almacen) + 1;
            if (ticket.Agente == 0)
                ticket.Agente = getAgentActual().Codigo;

            Contabilidad AsObj = new Contabilidad();
            // The deposit accounts are passed with debit and credit swapped, the same pairing as
            // type 2 in DataTicketsAdmin.CrearAsientoTicket, so this entry reverses the deposit.
            string asiento = AsObj.CrearAsientoTicket((short)Prm.TisaCon_CodEmpresa, ticket.Codigo, (double)ticket.Total, DateTime.Today,
                Prm.TisaCon_DepositoHaber, Prm.TisaCon_DepositoDebe, "RETIRADA DEPOSITO " + ticket.Referencia.ToString(), "");
            // An empty result from the accounting call is stored as 0.
            ticket.Asiento = asiento == "" ? 0 : int.Parse(asiento);

            SqlCommand cmd = new SqlCommand("INSERT INTO RDeposito (Cod_Almacen, Codigo, Fecha, Total, Agente, NoDeposito, NoSobre, Asiento, NIF, IdTipoPago, Concepto) "
                + "VALUES (@Cod_Almacen, @Codigo, @Fecha, @Total, @Agente, @NoDeposito, @NoSobre, @Asiento, @NIF, @IdTipoPago, @Concepto)", Configuracion.Instance().Conexion);
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.AddWithValue("@Cod_Almacen", ticket.Cod_almacen);
            cmd.Parameters.AddWithValue("@Codigo", ticket.Codigo);
            cmd.Parameters.AddWithValue("@Fecha", ticket.Fecha);
            cmd.Parameters.AddWithValue("@Total", ticket.Total);
            cmd.Parameters.AddWithValue("@Agente", ticket.Agente);
            cmd.Parameters.AddWithValue("@NoDeposito", ticket.Referencia);
            cmd.Parameters.AddWithValue("@NoSobre", ticket.NoSobre);
            cmd.Parameters.AddWithValue("@Asiento", ticket.Asiento);
            cmd.Parameters.AddWithValue("@NIF", (object)ticket.NIF ?? "");
            // Only the first payment is stored, so Pagos must hold at least one.
            cmd.Parameters.AddWithValue("@IdTipoPago", ticket.Pagos[0].IdTipoPago);
            cmd.Parameters.AddWithValue("@Concepto", (object)ticket.Pagos[0].Concepto ?? "");
            cmd.ExecuteNonQuery();
            cmd = null;

            AnularStockAlrivan(ticket);
            return ticket.Codigo;
        }

        /// <summary>
        /// Loads a withdrawal as a ticket of Tipo 2.
        /// </summary>
        public override DataTicket Cargar(int codigo, bool ticketlibre, int cod_Almacen)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM RDeposito WHERE Cod_Almacen = " + cod_Almacen.ToString() + " AND Codigo = " + codigo.ToString(),
                Configuracion.Instance().Conexion);
            cmd.CommandType = CommandType.Text;
            DataTicket resul = null;
            DataTicketPago pago = null;
            SqlDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                resul = new DataTicket();
                resul.Tipo = 2;
                resul.Cod_almacen = int.Parse(reader["Cod_Almacen"].ToString());
                resul.Codigo = int.Parse(reader["Codigo"].ToString());
                resul.Fecha = DateTime.Parse(reader["Fecha"].ToString());
                resul.Total = decimal.Parse(reader["Total"].ToString());
                resul.Agente = int.Parse(reader["Agente"].ToString());
                resul.Referencia = int.Parse(reader["NoDeposito"].ToString());
                resul.NoSobre = int.Parse(reader["NoSobre"].ToString());
                resul.Asiento = int.Parse(reader["Asiento"].ToString());
                resul.NIF = reader["NIF"].ToString();
                pago = new DataTicketPago() { IdTipoPago = int.Parse(reader["IdTipoPago"].ToString()), Valor = resul.Total, Concepto = reader["Concepto"].ToString() };
            }
            reader.Close(); reader = null; cmd = null;
            if (resul != null)
            {
                // Lines are loaded with the deposit number (Referencia), not the withdrawal code.
                // The payment list is then replaced by the single payment stored in the row,
                // valued at Total.
                CargarDetalles(resul, resul.Referencia);
                resul.Pagos.Clear();
                resul.Pagos.Add(pago);
            }
            return resul;
        }

        /// <summary>
        /// ISNULL makes the first withdrawal of a store follow 0.
        /// </summary>
        public override int getNoUltimoTicket(int cod_Almacen)
        {
            SqlCommand cmd = new SqlCommand("SELECT ISNULL(Max(Codigo),0) FROM RDeposito WHERE Cod_Almacen = " + cod_Almacen.ToString(),
                Configuracion.Instance().Conexion);
            cmd.CommandType = CommandType.Text;
            int codigo = int.Parse(cmd.ExecuteScalar().ToString());
            cmd = null;
            return codigo;
        }

        /// <summary>
        /// A store or agent of 0 means no filter. "/  /" is the text of an empty date, and a start
        /// date alone selects that single day. The end gets 23:59:59 so that BETWEEN covers the
        /// whole last day.
        /// </summary>
        public DataSet getTickets(int cod_Almacen, string fechaIni, string fechaFin, int agente)
        {
            string filtro = "";
            if (cod_Almacen != 0)
                filtro = " AND rd.Cod_Almacen =" + cod_Almacen.ToString();
            if (agente != 0)
                filtro += " AND rd.Agente =" + agente.ToString();
            if (fechaIni.Trim() != "/  /")
            {
                if (fechaFin.Trim() == "/  /")
                    fechaFin = fechaIni;
                filtro += " AND rd.Fecha BETWEEN @fechaIni AND @fechaFin";
            }

            string sql = "SELECT rd.Cod_Almacen AS Cod_Tienda, prm.Nombre_Emp AS Tienda, prm.Nombre_Corto AS Tienda_Nombre_Corto, CONVERT(VARCHAR,rd.Codigo) AS Codigo, "
                + "rd.Fecha, rd.Total, CONVERT(VARCHAR,rd.Agente) AS Agente, ISNULL(a.Nombre,'') AS Desc_Agente, CONVERT(VARCHAR,rd.NoDeposito) AS NoDeposito "
                + "FROM RDeposito rd LEFT JOIN AlrivanDis.dbo.Agentes a ON a.Codigo = rd.Agente "
                + "LEFT JOIN Parametros prm ON prm.Cod_Empresa = rd.Cod_Almacen "
                + "WHERE 1=1 " + filtro + " ORDER BY rd.Cod_Almacen, rd.Codigo";

            SqlDataAdapter sqlda = new SqlDataAdapter(sql, Configuracion.Instance().Conexion);
            sqlda.SelectCommand.Parameters.AddWithValue("@fechaIni", fechaIni);
            sqlda.SelectCommand.Parameters.AddWithValue("@fechaFin", fechaFin + " 23:59:59");

            DataSet ds = new DataSet();
            sqlda.Fill(ds, "RDeposito");
            return ds;
        }
    }
}
