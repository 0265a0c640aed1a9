/*
 * Base for ticket storage: subclasses supply saving, loading and last-ticket lookup. Shared
 * helpers reverse a ticket's stock movements, load a ticket's lines and payments, and read the
 * current agent from a text file. Database work uses the shared connection from Configuracion, and
 * stock updates go through InterfaseTGest.Articulos.
 */
using System;
using System.IO;
using System.Data.SqlClient;



namespace CompraJoyas
{
    public abstract class DataDocAdmin
    {
     public abstract Int32 Salvar(DataTicket ticket);
     public abstract DataTicket Cargar(Int32 codigo, Boolean ticketlibre, Int32 cod_Almacen);
     public abstract Int32 getNoUltimoTicket(Int32 cod_Almacen);
     /// <summary>
     /// Reverses stock for every ticket line in the store given by the parameters for
     /// Configuracion's AlmacenEstadisticas; when that store code is 0, nothing is done.
     /// </summary>
     public void AnularStockAlrivan(DataTicket ticket )
     {
	    DataParametros Prm=new DataParametros();
		Prm.Cargar (Configuracion.Instance ().AlmacenEstadisticas);
        Int32 Tisa_CodAlmacen = Prm.Tisa_CodAlmacen;
        Int16 Tisa_CodEmpresa = Prm.Tisa_CodEmpresa;
        if (Tisa_CodAlmacen != 0)
        {
            DataMateriales oMat = new DataMateriales();
            try
            {
                InterfaseTGest.Articulos alrivanArticulo = new InterfaseTGest.Articulos();
                InterfaseTGest.clsArtHistorico_DataInfo alrivanAppData = new InterfaseTGest.clsArtHistorico_DataInfo();
                alrivanAppData.Documento = ticket.Codigo;
                alrivanAppData.Fecha = DateTime.Now; ;
                alrivanAppData.Almacen_D = Int16.Parse(ticket.Cod_almacen.ToString());
                // History info is set once before the loop, so all lines of the ticket are
                // recorded under this document number, the current time and operation 3.
                alrivanAppData.Operacion = 3;

                alrivanArticulo.SetHistoricoDataInfo(alrivanAppData);
                foreach (DataTicketLinea linea in ticket.Detalles)
                {
                    Int32 cod_articulo = oMat.BuscarxCodigo(linea.Tipo).Tisa_CodArticulo;
                    // Sends the negated weight with unit price Importe / Peso: a line weighing
                    // 12.5 with importe 250 sends -12.5 at 20. A zero weight throws
                    // DivideByZeroException, and earlier lines stay updated.
                    Decimal cantidad = -linea.Peso;
                    alrivanArticulo.ActualizarStock(Tisa_CodEmpresa, Tisa_CodAlmacen, cod_articulo, cantidad, (linea.Importe / linea.Peso));

                }

            }
            catch (Exception)
            {
                throw;
            }
            oMat = null;
        }

     }


        /// <summary>
        /// Appends rows to ticket.Detalles and ticket.Pagos without clearing them, so a second call
        /// duplicates them; lines arrive in Num_linea order.
        /// </summary>
        protected void CargarDetalles(DataTicket ticket, Int32 codigo)
        {
            // Lines with no matching material still load, with an empty description,
            // IgnorarEnFicha false and Clasificacion 0.
            SqlCommand cmd = new SqlCommand("SELECT l.Num_linea, l.Tipo, l.Peso, l.Importe, ISNULL(m.Descripcion,'') AS Descripcion, ISNULL(m.IgnorarEnFicha,0) AS IgnorarEnFicha, ISNULL(m.Clasificacion,0) AS Clasificacion"
                + " FROM Tickets_Lineas l LEFT JOIN TiposMaterial m ON m.Codigo = l.Tipo WHERE l.Cod_Almacen = " + ticket.Cod_almacen.ToString() + " AND l.Codigo = " + codigo.ToString() + " ORDER BY l.Num_linea", Configuracion.Instance().Conexion);
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
                ticket.Detalles.Add(new DataTicketLinea() { Num_linea = int.Parse(reader["Num_linea"].ToString()), Tipo = int.Parse(reader["Tipo"].ToString()),
                    Peso = decimal.Parse(reader["Peso"].ToString()), Importe = decimal.Parse(reader["Importe"].ToString()), Tipo_nombre = reader["Descripcion"].ToString(),
                    IgnorarEnFicha = Convert.ToBoolean(reader["IgnorarEnFicha"]), Clasificacion = int.Parse(reader["Clasificacion"].ToString()) });
            // The first reader is closed before the payments query runs on the same connection,
            // which SqlClient requires unless multiple active result sets are enabled.
            reader.Close();

            cmd.CommandText = "SELECT IdTipoPago, Valor, Concepto FROM Tickets_Pagos WHERE Cod_Almacen = " + ticket.Cod_almacen.ToString() + " AND Codigo = " + codigo.ToString();
            reader = cmd.ExecuteReader();
            while (reader.Read())
                ticket.Pagos.Add(new DataTicketPago() { IdTipoPago = int.Parse(reader["IdTipoPago"].ToString()), Valor = decimal.Parse(reader["Valor"].ToString()), Concepto = reader["Concepto"].ToString() });
            reader.Close(); reader = null; cmd = null;
        }

        public Agente getAgentActual()
        {
            Agente oAgent = new Agente();
            // The file name is appended to TisaModaPath with no separator added.
            String strFile = Configuracion.Instance().TisaModaPath + "ag.txt";
            if (File.Exists(strFile))
            {
                StreamReader fileIn = File.OpenText(strFile);
                Int32 intLinea=1;
                try
                {

                    while (!fileIn.EndOfStream)
                    {
                        String line = fileIn.ReadLine();
                        // The first line holds the code, read as 0 if it isn't a number, and the
                        // second holds the name; later lines are ignored.
                        switch (intLinea)
                        {
                            case 1:
                                int intCodigo =0;
                                int.TryParse(line, out intCodigo);
                                oAgent.Codigo = intCodigo;
                                
                                break;
                            case 2:
                                oAgent.Nombre = line;
                                break;

                        }
                        intLinea++;
                        
                    } 
                }
                catch (Exception)
                {
                }
                
                finally
                {
                    fileIn.Close();
                    fileIn = null;
                }

            }
            // A missing file gives code 0 and an empty name; a read error is swallowed and
            // whatever was read so far is returned.
            return oAgent;
        }
    }
}
