/*
 * Stores and reads purchase tickets in the Tickets, Tickets_Lineas and Tickets_Pagos tables, and
 * keeps each ticket's accounting entry in step through Contabilidad. Salvar is the main write
 * path. For a new ticket it picks the next code and creates the accounting entry first. It then
 * writes the header, lines and payments in one SQL transaction, and annuls the entry and clears
 * the code if any write fails. Line writes also move stock through the InterfaseTGest article
 * object, using the materials and parameters that Salvar loads beforehand. Every command runs on
 * the shared connection from Configuracion.Instance().
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using InterfaseTGest;

namespace CompraJoyas
{
    public class DataTicketsAdmin : DataDocAdmin
    {
        /// <summary>
        /// Cached parameters, loaded on first use through Prm and reused for the life of this
        /// object.
        /// </summary>
        private DataParametros prm;
        /// <summary>
        /// Material list that only Salvar fills, fresh on every save, so it is null until the first
        /// Salvar. GuardarLineas reads it to map a line's Tipo to the article whose stock it moves.
        /// </summary>
        private DataMateriales materiales;

        public DataTicketsAdmin()
        {
        }

        /// <summary>
        /// Loads the parameters of the Configuracion AlmacenEstadisticas store on first access.
        /// Later reads return the same object, so parameter changes made after that are not seen
        /// here.
        /// </summary>
        private DataParametros Prm
        {
            get
            {
                if (prm == null)
                {
                    prm = new DataParametros();
                    prm.Cargar(Configuracion.Instance().AlmacenEstadisticas);
                }
                return prm;
            }
        }

        /// <summary>
        /// Returns the stored code. For a new ticket that code and the entry number are also
        /// written back to ticket.Codigo and ticket.Asiento. Each failure rethrows with a message
        /// naming the stage, after rolling back and, for a new ticket, undoing the code and entry.
        /// </summary>
        public override int Salvar(DataTicket ticket)
        {
            SqlCommand cmd;
            bool  nuevo = true;

            // A ticket counts as without material when every line is marked IgnorarEnFicha, which
            // includes a ticket with no lines. Such tickets get NoFicha -1, and the lists here
            // drop them because they ask for NoFicha = 0 or >= 0.
            bool sinMaterial =true;
            foreach(DataTicketLinea linea in ticket.Detalles){
                if (!linea.IgnorarEnFicha)
                    sinMaterial = false;
            }
            if (sinMaterial)
                ticket.NoFicha = -1;

            SqlTransaction trans = null;

            bool crearAss = false;
            int Codigo = 0;
            string Cod_agente = "0";

            // Codigo 0 marks a new ticket. Its code is the store's highest code plus one, e.g.
            // highest 120 gives 121, or 1 for a store with no tickets. The current agent is
            // recorded only on insert.
            if (ticket.Codigo == 0)
            { // crear asiento
                Cod_agente = getAgentActual().Codigo.ToString();
                Codigo =getUltimoNoTicket(ticket.Cod_almacen,trans) +1 ;
                crearAss = true;
            }
            else
            {
                Codigo = ticket.Codigo;
            }
            ticket.Codigo = Codigo;

            
                      
            try
            {
                // The accounting entry is made before any row is written and outside the SQL
                // transaction, so a rollback cannot remove it. That is why every failure path
                // below calls DeshacerTicketNuevo for new tickets.
                if (crearAss)
                {
                    try
                    {
                        CrearAsientoTicket(ticket, trans);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error al crear el Asiento contable del Ticket. El ticket no ha sido creado.\n\r" + ex.Message);
                    }
                }
            }
            catch (Exception err) {
                // trans is still null here, because the transaction opens only after the entry
                // exists, so only the new-ticket undo has effect.
                if (trans != null)
                    trans.Rollback();
                if (crearAss) DeshacerTicketNuevo(ticket);
                throw err;
            }
             
            

            string sql ;
            if (crearAss)
            {
                // Total goes into the SQL text with a comma decimal separator from the current
                // culture turned into a dot, e.g. 1234,5 becomes 1234.5. Tag and PeriodoFicha are
                // not set on insert.
                sql = "INSERT INTO Tickets (Cod_Almacen, Codigo, Fecha,Total, Agente, NoFicha, Tipo, NoSobre, Asiento, CodigoPostal, NIF) "
                + "VALUES (" + ticket.Cod_almacen.ToString() + "," + (Codigo).ToString() + ",@Fecha," + ticket.Total.ToString().Replace(',', '.') + // Codigo es el valor a Guardar
                   "," + Cod_agente + "," + ticket.NoFicha.ToString() + "," + ticket.Tipo.ToString() + "," + ticket.NoSobre.ToString() + "," + ticket.Asiento.ToString() + "," + ticket.CodigoPostal.ToString()
                   +",@NIF)";
            }
            else
            {
                // The update leaves Tipo, Agente and Asiento as stored. Of these, only Tipo and
                // Asiento are changed here, by Convertir.
                sql = "UPDATE Tickets SET   Fecha = @Fecha, Total= " + ticket.Total.ToString().Replace(',', '.')
                    + ", Tag= @Tag, PeriodoFicha= " + ticket.PeriodoFicha.ToString() + ", NoFicha= " + ticket.NoFicha.ToString()
                    + ", NoSobre= " + ticket.NoSobre.ToString() + ", NIF= @NIF, CodigoPostal= " + ticket.CodigoPostal.ToString()
                    + " WHERE Cod_Almacen =" + ticket.Cod_almacen.ToString() + " AND Codigo = " + Codigo.ToString();
            }
            // el ticket, sus lineas y sus pagos en una transaccion; GuardarLineas usa los parametros y los materiales: se leen antes
            prm = Prm;
            materiales = new DataMateriales();
            int totmateriales = materiales.Materiales.Count;
            // Header, lines and payments share this transaction, so a failure in any of them
            // leaves none of the three changed.
            trans = Configuracion.Instance().Conexion.BeginTransaction();
            cmd = new SqlCommand(sql, Configuracion.Instance().Conexion, trans);
            cmd.CommandType = CommandType.Text;
            // A null NIF or Tag is stored as empty text. Only the UPDATE text refers to @Tag.
            cmd.Parameters.AddWithValue("@NIF", (object)ticket.NIF ?? "");
            cmd.Parameters.AddWithValue("@Tag", (object)ticket.Tag ?? "");
            cmd.Parameters.AddWithValue("@Fecha", ticket.Fecha);
            try { cmd.ExecuteNonQuery(); }
            catch (Exception err)
            {
                if (trans != null)
                    trans.Rollback();
                if (crearAss) DeshacerTicketNuevo(ticket);
                err = new Exception("[Salvar::GuardarTicket] " + err.Message); throw err;
            }

            try
            {
                // Lines go in before payments. Both delete the ticket's existing rows first, so
                // saving an existing ticket replaces its lines and payments instead of adding to
                // them.
                GuardarLineas(ticket, trans);
            }
            catch (Exception err)
            {
               if (trans != null)
                    trans.Rollback();
                if (crearAss) DeshacerTicketNuevo(ticket);

                err = new Exception("[Salvar::GuardarLineas] " + err.Message);
                throw err;
            }


            try
            {
                GuardarPagos(ticket, trans);
            }
            catch (Exception err)
            {
               if (trans != null)
                    trans.Rollback();
                if (crearAss) DeshacerTicketNuevo(ticket);

                err = new Exception("[Salvar::GuardarPagos] " + err.Message);
                throw err;
            }

            // Commit happens only after all three writes succeed.
            if (trans != null)
                trans.Commit();

            return Codigo;
        }

        // un ticket nuevo que no se guarda no deja nada: vuelve sin codigo y sin el asiento que se le creo
        private void DeshacerTicketNuevo(DataTicket ticket)
        {
            // Asiento 0 means no entry exists, e.g. when CrearAsientoTicket failed before setting
            // it. The entry is annulled under the company from the parameters and the year of the
            // ticket date.
            if (ticket.Asiento != 0)
                new Contabilidad().AnularAsientoTicket((short)Prm.TisaCon_CodEmpresa, (short)ticket.Fecha.Year, ticket.Asiento);
            ticket.Asiento = 0;
            ticket.Codigo = 0;
        }

        /// <summary>
        /// Chooses debit and credit accounts and the entry texts from ticket.Tipo, then asks
        /// Contabilidad for an entry dated today for the ticket total. The returned number, parsed
        /// from text, goes into ticket.Asiento. A Tipo other than 0, 1 or 2 sends empty accounts
        /// and texts.
        /// </summary>
        private void CrearAsientoTicket(DataTicket ticket, SqlTransaction trans)
        {
            string int_asiento = "";

            string cuenta_debe = "";
            string cuenta_haber = "";

            string concepto = "";
            string ampliacion = "";

            switch (ticket.Tipo)
            {
                case 0: // normal
                    cuenta_debe = Prm.TisaCon_TicketDebe; // DEBE
                    // Type 0 credits the first payment's account, so the ticket needs at least one
                    // payment or reading Pagos[0] throws.
                    cuenta_haber = ticket.Pagos[0].Cuenta; // HABER
                    concepto = "COMPRA " + ticket.Codigo.ToString();
                     ampliacion = "COMPRA " + ticket.Codigo.ToString() + " " + ticket.Pagos[0].Nombre + " " + ticket.Pagos[0].Concepto;
                    break;
                case 1://deposito
                    cuenta_debe = Prm.TisaCon_DepositoDebe; // DEBE
                    cuenta_haber = Prm.TisaCon_DepositoHaber; // HABER
                    concepto = "DEPOSITO " + ticket.NoSobre.ToString();
                    break;
                case 2://Retirada deposito
                    // A withdrawal swaps the two deposit accounts, so its entry is the reverse of
                    // a deposit entry.
                    cuenta_haber = Prm.TisaCon_DepositoDebe; // HABER
                    cuenta_debe = Prm.TisaCon_DepositoHaber; // DEBE
                    // Referencia is the RDeposito code that Cargar joins in, 0 when there is none.
                    concepto = "RETIRADA DEPOSITO " + ticket.Referencia.ToString();
                    break;
            }

            Contabilidad AsObj = new Contabilidad();
            int_asiento = AsObj.CrearAsientoTicket((short)Prm.TisaCon_CodEmpresa, ticket.Codigo, (double)ticket.Total, DateTime.Today,
                cuenta_debe, cuenta_haber, concepto, ampliacion);

            // int.Parse throws if Contabilidad returns non-numeric text. In Salvar that becomes
            // the entry error, and the ticket is not stored.
            ticket.Asiento = int.Parse(int_asiento);

        }

        public void Convertir_Compra_En_Deposito(DataTicket ticket, int noSobre)
        {
            Convertir(ticket, 1, noSobre);
        }

        public void Convertir_Deposito_En_Compra(DataTicket deposito)
        {
            Convertir(deposito, 0, 0);
        }

        /// <summary>
        /// Replaces the ticket's accounting entry in four steps. It annuls the old entry and
        /// switches Tipo and NoSobre. It then creates an entry with the new type's accounts and
        /// stores type, NoSobre and entry number. Last, it records the change in the operations
        /// register. Converting to a purchase sets NoSobre to 0 and needs the ticket's payments
        /// loaded, because type 0 credits the first payment's account.
        /// </summary>
        private void Convertir(DataTicket ticket, int nuevoTipo, int noSobre)
        {
            DataTicketsAdmin adm = new DataTicketsAdmin();
            int agente = adm.getAgentActual().Codigo;


            Contabilidad contab = new Contabilidad();
            contab.AnularAsiento((short)Prm.TisaCon_CodEmpresa, (short)ticket.Fecha.Year , ticket.Asiento);
            ticket.Tipo = nuevoTipo;
            ticket.NoSobre = noSobre;
            CrearAsientoTicket(ticket, null);

            SqlCommand cmd;
            cmd = new SqlCommand("UPDATE Tickets SET Tipo = " + nuevoTipo.ToString() + ", NoSobre = " + noSobre.ToString() + ", Asiento = " + ticket.Asiento.ToString()
                + " WHERE Cod_Almacen =" + ticket.Cod_almacen.ToString() + " AND Codigo = " + ticket.Codigo.ToString(), Configuracion.Instance().Conexion);

            cmd.ExecuteNonQuery();

            DataRegOperaciones reg = new DataRegOperaciones();
            // The register text names the new type, e.g. converting ticket 57 to a deposit records
            // "Se convirtió el código 57 a Deposito".
            reg.Registrar(ConstApp.TipoOpRegOp.Modificar, ticket.Cod_almacen, DateTime.Now, agente,
                "Se convirtió el código " + ticket.Codigo + " a " + (nuevoTipo==0 ? "Compra":"Deposito"), ticket.Codigo.ToString());
        }

        /// <summary>
        /// Returns null when no row matches. This includes the case where ticketlibre is set and
        /// the ticket already has a NoFicha other than 0. Otherwise it returns the header plus the
        /// details from CargarDetalles.
        /// </summary>
        public override DataTicket Cargar(int codigo, bool ticketlibre, int cod_Almacen)
        {
            // Referencia is the RDeposito code whose NoDeposito equals this ticket's code, 0 when
            // none. CodigoPostal is read through the cp alias, so a NULL becomes 0.
            string sql = "SELECT t.*, ISNULL(rd.Codigo,0) AS Referencia, ISNULL(t.CodigoPostal,0) AS cp " 
                + " FROM Tickets t LEFT JOIN RDeposito rd ON rd.Cod_Almacen =t.Cod_Almacen AND rd.NoDeposito = t.Codigo" 
                + " WHERE t.Cod_Almacen = " + cod_Almacen.ToString() + " AND t.Codigo = " + codigo.ToString() + (ticketlibre ? " AND t.NoFicha=0" : "");
            DataTicket resul = null;
            SqlCommand cmd = new SqlCommand(sql,
            Configuracion.Instance().Conexion);

            cmd.CommandType = CommandType.Text;

            SqlDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();
            }
            catch (Exception err)
            {
                if (reader != null) reader.Close();
                reader = null; throw err;
            }


            try
            {
            // Each value is parsed from its text form, so a NULL (empty text) in any numeric
            // column read without ISNULL makes the parse throw. The reader is still closed in
            // finally.
            if (reader.Read())
            {
                resul = new DataTicket();
                resul.Cod_almacen = int.Parse(reader["Cod_Almacen"].ToString());
                resul.Codigo = int.Parse(reader["codigo"].ToString());
                resul.Fecha = DateTime.Parse(reader["Fecha"].ToString());
                resul.Total = decimal.Parse(reader["Total"].ToString());
                resul.PeriodoFicha = int.Parse(reader["PeriodoFicha"].ToString());
                resul.NoFicha = int.Parse(reader["NoFicha"].ToString());
                resul.Tag = reader["Tag"].ToString();
                resul.Tipo = int.Parse(reader["Tipo"].ToString());
                resul.Referencia = int.Parse(reader["Referencia"].ToString());
                resul.NoSobre = int.Parse(reader["NoSobre"].ToString());
                resul.Asiento = int.Parse(reader["Asiento"].ToString());
                resul.CodigoPostal = int.Parse(reader["cp"].ToString());
                resul.NIF = reader["NIF"].ToString();
            }
            }
            finally
            {
            reader.Close();
            }
            reader = null; cmd = null;
            // Details load only after the reader is closed. SqlClient allows one open reader per
            // connection unless multiple active result sets are enabled, and this connection is
            // shared.
            if (resul != null) CargarDetalles(resul, resul.Codigo);
            return resul;
        }

        /// <summary>
        /// Returns the store's highest ticket code, or 0 when it has none. MAX over no rows gives
        /// NULL, whose text is empty, so int.Parse throws and the empty catch leaves 0. Any other
        /// query failure also yields 0.
        /// </summary>
        public override int getNoUltimoTicket(int cod_Almacen)
        {
            SqlCommand cmd = new SqlCommand("SELECT Max(Codigo) FROM Tickets WHERE Cod_Almacen = " + cod_Almacen.ToString(),
            Configuracion.Instance().Conexion);

            cmd.CommandType = CommandType.Text;

            int codigo = 0;
            try
            {
                codigo = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception){}
            cmd = null;

            return codigo;
        }

        /// <summary>
        /// Records which ficha and period a ticket belongs to. More than one updated row is only
        /// logged, and zero rows is not reported. ticket.NoFicha is updated in memory either way,
        /// but ticket.PeriodoFicha is not.
        /// </summary>
        public void SetNoFicha(DataTicket ticket, int periodo, int noFicha)
        {
            string strSql = "UPDATE Tickets SET NoFicha=" + noFicha.ToString() +" ,PeriodoFicha=" + periodo.ToString() 
                + " WHERE Cod_Almacen = "  + ticket.Cod_almacen.ToString()+ " AND Codigo=" + ticket.Codigo.ToString();
            
            
            SqlCommand cmd = new SqlCommand(strSql, Configuracion.Instance().Conexion);
            cmd.CommandType = CommandType.Text;

            
            if (cmd.ExecuteNonQuery() > 1)
            {
                Log.WriteLine("ERROR: se ha actualizado mas de un tickert: " + cmd.CommandText);
            }
            ticket.NoFicha = noFicha;

        }

        /// <summary>
        /// Fills a DataSet table "Tickets" with ticket rows, store names, period descriptions and
        /// agent names, filtered by the arguments and optionally followed by one total row.
        /// </summary>
        public DataSet getTickets(int cod_Almacen, string fechaIni, string fechaFin, bool ticketlibre, int agente
            , int tipoTicket, bool addrowTotal, int Cod_AlmExcluir)
        {
            string filtro = "";
            // Store 0 means all stores; in that case a non-zero Cod_AlmExcluir drops one store. A
            // non-zero store ignores Cod_AlmExcluir.
            if (cod_Almacen != 0)
            {
                filtro = " AND t.Cod_Almacen =" + cod_Almacen.ToString();
                
            }
            else
            {
                if (Cod_AlmExcluir != 0)
                    filtro = " AND t.Cod_Almacen <>" + Cod_AlmExcluir.ToString();
            }

            
            
            
            // Agent 0 means any agent.
            if (agente != 0)
            {
                filtro = filtro + " AND t.Agente =" + agente.ToString();
            }

            // A start date of just "/  /" turns the date filter off. Otherwise an end date of "/
            // /" takes the start date, so a single day is listed.
            if (fechaIni.Trim() != "/  /")
            {
                if (fechaFin.Trim() == "/  /")
                    fechaFin = fechaIni;
                filtro = filtro + " AND t.fecha BETWEEN @fechaIni AND @fechaFin";
            }

            // Free tickets have NoFicha 0. Without this flag, tickets with NoFicha -1 (annulled or
            // without material) are still left out.
            if (ticketlibre)
            {
                filtro += " AND t.NoFicha=0";
            }
            else
            {
                filtro += " AND t.NoFicha>=0";
            }

            // -1 means all types.
            if (tipoTicket != -1)
            {
                filtro = filtro + " AND t.Tipo=" + tipoTicket.ToString();
            }


            string sql = "SELECT  t.Cod_Almacen AS Cod_Tienda," + "prm.Nombre_Emp AS Tienda, prm.Nombre_Corto AS Tienda_Nombre_Corto, CONVERT(VARCHAR,t.Codigo) As Codigo, CONVERT(VARCHAR,t.Fecha,103) AS Fecha, t.Total, t.PeriodoFicha, " +
                "ISNULL(p.Descripcion,'') AS Desc_Periodo, CONVERT(VARCHAR,t.NoFicha) NoFicha, CONVERT(VARCHAR,t.Agente) AS Agente, ISNULL(a.Nombre,'') AS Desc_Agente, t.Tipo, " +
                " ISNULL(rd.Codigo,0) AS Referencia, t.NoSobre, t.NIF " +
                "FROM Tickets t LEFT JOIN " +
                " Periodos p ON p.Cod_Almacen = t.Cod_Almacen AND p.Periodo = t.PeriodoFicha LEFT JOIN " +
                " AlrivanDis.dbo.Agentes a ON a.Codigo = t.Agente " +
                "LEFT JOIN Parametros prm ON prm.Cod_Empresa = t.Cod_Almacen " +
                "LEFT JOIN RDeposito rd ON rd.Cod_Almacen =t.Cod_Almacen AND rd.NoDeposito = t.Codigo " +
                "WHERE 1=1 " + filtro;

            // The total row repeats the filter and sums Total. It puts "Total: " in the Fecha
            // column and marks itself with store 999 and Tipo 99, so callers can tell it from real
            // tickets.
            if (addrowTotal)
            {
                sql += "UNION " +
                "SELECT 999 AS Cod_Almacen,'', '', '', 'Total: ', SUM(t.Total), 0, '', '' AS NoFicha, '' AS Agente, '' AS Desc_Agente,99 AS Tipo, " +
                " 0, 0, '' " +
                "FROM Tickets t LEFT JOIN " +
                " Periodos p ON p.Cod_Almacen = t.Cod_Almacen AND p.Periodo = t.PeriodoFicha LEFT JOIN " +
                " AlrivanDis.dbo.Agentes a ON a.Codigo = t.Agente " +
                "LEFT JOIN Parametros prm ON prm.Cod_Empresa = t.Cod_Almacen " +
                "LEFT JOIN RDeposito rd ON rd.Cod_Almacen =t.Cod_Almacen AND rd.NoDeposito = t.Codigo " +
                 "WHERE 1=1 " + filtro;
            }

            sql += " ORDER BY t.Cod_Almacen, Codigo";

               SqlDataAdapter sqlda = new SqlDataAdapter(sql, Configuracion.Instance().Conexion);
            // Both date parameters are always added, even when the filter leaves them out. The end
            // gets 23:59:59 appended, so a ticket timed late on the last day still falls inside
            // BETWEEN.
            sqlda.SelectCommand.Parameters.AddWithValue("@fechaIni", fechaIni);
            sqlda.SelectCommand.Parameters.AddWithValue("@fechaFin", fechaFin + " 23:59:59");

            DataSet ds = new DataSet();
            sqlda.Fill(ds, "Tickets");

            return ds;
        }

        /// <summary>
        /// Lists a store's tickets that still have NoFicha 0 and a positive total, highest code
        /// first. Only store, code, date, total and postal code are filled; lines and payments are
        /// not loaded.
        /// </summary>
        public List< DataTicket> getTicketsSinFicha(int cod_Almacen)
        {
            List<DataTicket> lst = new List<DataTicket>() ;

            SqlCommand cmd = new SqlCommand("SELECT *, ISNULL(CodigoPostal, 0) As cp FROM Tickets WHERE Cod_Almacen = " + cod_Almacen.ToString() + " AND NoFicha = 0 AND Total>0 ORDER BY Codigo Desc" ,
                Configuracion.Instance().Conexion);

            cmd.CommandType = CommandType.Text;

            SqlDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();
            }
            catch (Exception err)
            {
                if (reader != null) reader.Close();
                reader = null; throw err;
            }

            while(reader.Read())
            {
                DataTicket tck = new DataTicket();
                tck.Cod_almacen = int.Parse(reader["Cod_Almacen"].ToString());
                tck.Codigo = int.Parse(reader["codigo"].ToString());
                tck.Fecha =  DateTime.Parse(reader["Fecha"].ToString());
                tck.Total = decimal.Parse(reader["Total"].ToString());
                tck.CodigoPostal = int.Parse(reader["cp"].ToString());

                lst.Add(tck);
            }

            reader.Close(); reader = null; cmd = null;
            return lst;
        }

        /// <summary>
        /// Returns codes of tickets of the configured Cod_Empresa that have PeriodoFicha 7 or more
        /// and a FichaCompra row whose NoLote is absent from that company's ControlLote. A ticket
        /// with several such FichaCompra rows appears once per row. Mantenimiento uses the list to
        /// pick the photos to move.
        /// </summary>
        public int[] getTicketsCerrados()
        {
            int cod_Almacen =  Configuracion.Instance().Cod_Empresa;

            List <int> lst = new List<int>() ;

            SqlCommand cmd = new SqlCommand("SELECT t.Codigo "
                +" FROM Tickets t "
                +" INNER JOIN FichaCompra fc On fc.Cod_Empresa = t.Cod_Almacen AND fc.NoTicket = t.Codigo"
                + " WHERE t.Cod_Almacen = " + cod_Almacen.ToString() +" AND fc.NoLote not IN"
                + "(SELECT NoLote FROM ControlLote WHERE Cod_Empresa = " + cod_Almacen.ToString() 
                + ") AND PeriodoFicha >= 7" ,
                Configuracion.Instance().Conexion);

            cmd.CommandType = CommandType.Text;
            SqlDataAdapter sqlda = new SqlDataAdapter(cmd);

            DataSet ticketsDS = new DataSet();
            try
            {
                sqlda.Fill(ticketsDS);
            }
            catch (Exception err)
            {
                throw err;
            }
            foreach (DataRow dr in ticketsDS.Tables[0].Rows)
            {
                lst.Add(int.Parse(dr["codigo"].ToString()));
            }
            return lst.ToArray();

            
        }
        /// <summary>
        /// Sets Flag on the store's Ticket_ControlCodigo row, then reads the highest code through
        /// ISNULL, so a store without tickets yields 0 and Salvar adds one. One command object runs
        /// both statements with the given transaction.
        /// </summary>
        private int getUltimoNoTicket(int cod_Almacen, SqlTransaction trans)
        {
            int codigo = 0;

            SqlCommand cmd = new SqlCommand("UPDATE Ticket_ControlCodigo SET Flag = 1 "+
                " WHERE Cod_Almacen = " + cod_Almacen.ToString(),
                Configuracion.Instance().Conexion, trans);
            cmd.ExecuteNonQuery();

            cmd.CommandText = "SELECT ISNULL(Max(codigo),0) FROM Tickets WHERE Cod_Almacen = " + cod_Almacen.ToString();
            cmd.CommandType = CommandType.Text;

           
            SqlDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();
            }
            catch (Exception err)
            {
                if (reader != null) reader.Close();
                reader = null; throw err;
            }


            if (reader.Read())
            {
                if (reader[0] != null && reader[0].ToString() != "0")
                    codigo = int.Parse(reader[0].ToString());
            }

                 reader.Close(); reader = null; cmd = null;
            return codigo;
        }

        /// <summary>
        /// Annuls the accounting entry, then sets NoFicha to -1 while keeping the period. That
        /// drops the ticket from every list asking for NoFicha 0 or &gt;= 0, but its rows stay in
        /// the tables.
        /// </summary>
        public void Anular(DataTicket ticket)
        {
            //anular asiento
            Contabilidad contab = new Contabilidad();
            contab.AnularAsientoTicket((short)Prm.TisaCon_CodEmpresa, (short)ticket.Fecha.Year, ticket.Asiento);
            //anular ticket
            SetNoFicha(ticket, ticket.PeriodoFicha, -1);
        }


        /// <summary>
        /// Replaces the ticket's lines inside the caller's transaction and moves stock for each
        /// line through the InterfaseTGest article object. Before the lines, it hands that object
        /// historical data: ticket code, store, current time and operation 3. Needs materiales to
        /// be set, which Salvar does before calling.
        /// </summary>
        private void GuardarLineas(DataTicket ticket, SqlTransaction trans)
        {
            SqlCommand cmd;

            // Stock moves use the company and store codes from the parameters, not the ticket's
            // store.
            short Cod_Empresa = Prm.Tisa_CodEmpresa;
            int Cod_Almacen = Prm.Tisa_CodAlmacen;

            cmd = new SqlCommand("DELETE FROM Tickets_Lineas WHERE Cod_Almacen =" + ticket.Cod_almacen.ToString()
                                + " AND codigo = " + ticket.Codigo.ToString(), Configuracion.Instance().Conexion, trans);
            cmd.CommandType = CommandType.Text;
            cmd.ExecuteNonQuery();

            InterfaseTGest.Articulos artObj = new InterfaseTGest.ArticulosClass();
            InterfaseTGest.clsArtHistorico_DataInfo ainfo = new InterfaseTGest.clsArtHistorico_DataInfoClass();
            ainfo.Documento = ticket.Codigo;
            ainfo.Almacen_D = (short)ticket.Cod_almacen;
            ainfo.Fecha = DateTime.Now;
            ainfo.Operacion = 3;
            artObj.SetHistoricoDataInfo(ainfo);

            
            SqlCommand cmdPrep = GetCommandDetalles();
            cmdPrep.Connection = Configuracion.Instance().Conexion;
            cmdPrep.Transaction = trans;
            int linea = 1;
            cmdPrep.Prepare();
            // Parameters are addressed by their position in the collection built in
            // GetCommandDetalles, not by the VALUES order: 0 store, 1 code, 2 Tipo, 3 Num_linea, 4
            // Peso, 5 Importe.
            cmdPrep.Parameters[0].Value = ticket.Cod_almacen;
            cmdPrep.Parameters[1].Value = ticket.Codigo;

            foreach (DataTicketLinea det in ticket.Detalles)
            {
                // Lines are numbered from 1 in list order, and each number is written back to its
                // line, e.g. three lines get 1, 2 and 3.
                det.Num_linea = linea;
                cmdPrep.Parameters[2].Value = det.Tipo;
                cmdPrep.Parameters[3].Value = linea++;
                cmdPrep.Parameters[4].Value = det.Peso;
                cmdPrep.Parameters[5].Value = det.Importe;
              
                // Each insert is followed by a stock move of the line's weight for its material's
                // article, at unit price Importe / Peso, e.g. 300 over 10 gives 30.
                cmdPrep.ExecuteNonQuery();

                
                //anadir stock
                artObj.ActualizarStock(Cod_Empresa, Cod_Almacen, materiales.BuscarxCodigo(det.Tipo).Tisa_CodArticulo,
                    det.Peso, (det.Importe/det.Peso) );
                
            }

        }

        /// <summary>
        /// Replaces the ticket's payment rows within the caller's transaction, with one insert per
        /// payment in list order. Parameter positions follow GetCommandPagos.
        /// </summary>
        private void GuardarPagos(DataTicket ticket, SqlTransaction trans)
        {

            SqlCommand cmd = new SqlCommand("DELETE FROM Tickets_Pagos WHERE Cod_Almacen =" + ticket.Cod_almacen.ToString()
                                + " AND codigo = " + ticket.Codigo.ToString(), Configuracion.Instance().Conexion, trans);
            cmd.ExecuteNonQuery();

            SqlCommand cmdPrep = GetCommandPagos();
            cmdPrep.Connection = Configuracion.Instance().Conexion;
            cmdPrep.Transaction = trans;
            cmdPrep.Prepare();
            cmdPrep.Parameters[0].Value = ticket.Cod_almacen;
            cmdPrep.Parameters[1].Value = ticket.Codigo;
            foreach (DataTicketPago det in ticket.Pagos)
            {
                cmdPrep.Parameters[2].Value = det.IdTipoPago;
                cmdPrep.Parameters[3].Value = det.Valor;
                cmdPrep.Parameters[4].Value = det.Concepto;
               
                cmdPrep.ExecuteNonQuery();
            }


        }

        /// <summary>
        /// Builds an unbound insert for one line with typed parameters, so Prepare can run before
        /// any value is set. The caller supplies connection and transaction.
        /// </summary>
        private SqlCommand GetCommandDetalles()
        {
              SqlCommand cmd = new SqlCommand
       {
           CommandText = "INSERT INTO Tickets_lineas (Cod_Almacen, Codigo,Num_linea, Tipo,Peso, Importe) "
                           + "VALUES (@Cod_Almacen, @Codigo,@Num_linea, @Tipo,@Peso,@Importe)",
           CommandType = CommandType.Text,
           Parameters = 
				{ { "Cod_Almacen", SqlDbType.Int  },
					{ "Codigo", SqlDbType.Int  },
                    { "Tipo", SqlDbType.Int  },
                    { "Num_linea", SqlDbType.Int  },
                    { "Peso", SqlDbType.Money  },
                    { "Importe", SqlDbType.Money  }
                }
       };


            return cmd;
        }

        /// <summary>
        /// Concepto is the only variable-length parameter. It is given a size of 150, which
        /// SqlCommand.Prepare requires for such types.
        /// </summary>
        private SqlCommand GetCommandPagos()
        {
            SqlCommand cmd = new SqlCommand
             {
                 CommandText = "INSERT INTO Tickets_Pagos (Cod_Almacen, Codigo, IdTipoPago, Valor, Concepto) "
                         + "VALUES (@Cod_Almacen, @Codigo, @IdTipoPago, @Valor, @Concepto)",
                 CommandType = CommandType.Text,
                 Parameters = 
				{ { "Cod_Almacen", SqlDbType.Int  },
					{ "Codigo", SqlDbType.Int  },
                    { "IdTipoPago", SqlDbType.Int  },
                    { "Valor", SqlDbType.Money  },
                    { "Concepto", SqlDbType.VarChar, 150  }
                }
             };


            return cmd;
        }

    }
}
