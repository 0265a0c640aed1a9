/*
 * Tracks the active company's current purchase lot (NoLote) and handles locking, closing,
 * initializing and reopening lots in the ControlLote, Lotes, Lotes_Abiertos and FichaCompra
 * tables. One shared instance caches the company code and the last lot number read; CambioEmpresa
 * refreshes both from Configuracion. A close must run in order: BloquearLote(true) stamps
 * ControlLote.Cerrando with the current ticks. CerrarLote then checks that stamp against
 * Configuracion.IntervaloBloqueo, updates balances, advances the lot number, records the closing
 * date and releases the stamp. The remaining methods read lot totals, dates and ranges for
 * reports, or record and list reopened lots, all on the single connection taken from
 * Configuracion.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CompraJoyas
{
    public class DataControlLote
    {
        private static DataControlLote instance;
        /// <summary>
        /// Static although the class is a singleton. CambioEmpresa, NoLoteActual, CerrarLote and
        /// InitLote refresh it, and it is the NoLote filter for the lock and lock-check queries.
        /// </summary>
        private static int noLoteActual;
        /// <summary>
        /// Company code kept as text and spliced into queries. It changes only in CambioEmpresa, so
        /// these queries follow whichever company was active at the last call.
        /// </summary>
        private string cod_Empresa;
        /// <summary>
        /// Lock token: the ticks this instance last wrote to Cerrando, or 0 once released.
        /// CerrarLote measures its timeout from it, so closing without a prior lock in this
        /// instance measures from tick 0 and exceeds any realistic interval.
        /// </summary>
        private long ticks;

        /// <summary>
        /// The first Instance() call already queries the database through CambioEmpresa, so
        /// Configuracion's connection must be usable by then.
        /// </summary>
        private DataControlLote()
        {
            CambioEmpresa();        
        }

        public static DataControlLote Instance()
        {
            if (instance == null)
                instance = new DataControlLote();
            return instance;
        }

        /// <summary>
        /// Call this after the active company in Configuracion changes. Until then every lock and
        /// lot query keeps filtering on the previous company.
        /// </summary>
        public void CambioEmpresa()
        {
            cod_Empresa = Configuracion.Instance().Cod_Empresa.ToString();
            noLoteActual = this.getNoLoteActual();
        }

        public int NoLoteActual
        {
            get
            {
                // Every read runs a query and overwrites the static cache, so callers always get
                // the database value rather than a stale one.
                noLoteActual = this.getNoLoteActual();
                return noLoteActual;
            }
        }

        /// <summary>
        /// Passing true takes the lock and returns the new token; passing false releases it and
        /// returns 0. Taking a lock that is still live throws instead of waiting.
        /// </summary>
        public long BloquearLote(bool bloquear)
        {
            SqlConnection conn = Configuracion.Instance().Conexion;
            if (bloquear)
            {
                // A stamp older than IntervaloBloqueo counts as free here, so an expired lock is
                // simply overwritten.
                if (!this.isLoteBloqueado())
                {
                    // Ticks are 100-nanosecond units, which lets isLoteBloqueado and CerrarLote
                    // turn a difference into minutes through TimeSpan.
                    this.ticks = DateTime.Now.Ticks;
                    SqlCommand cmd = new SqlCommand("UPDATE ControlLote SET Cerrando=" + this.ticks.ToString() + " WHERE NoLote=" + noLoteActual.ToString() + " and Cod_Empresa=" + cod_Empresa, conn);
                    cmd.ExecuteNonQuery();
                }
                else
                    throw new Exception("El lote ya esta bloqueado");
            }
            else
            {
                // The Cerrando=ticks condition clears only the stamp this instance wrote. If
                // another instance relocked after this one expired, that stamp is left in place.
                SqlCommand cmd = new SqlCommand("UPDATE ControlLote SET Cerrando=0  WHERE NoLote=" + noLoteActual.ToString() + " and Cod_Empresa=" + cod_Empresa + " AND Cerrando=" + this.ticks.ToString(),conn);
                cmd.ExecuteNonQuery();
                this.ticks = 0;
            }
            return this.ticks;
        }

        /// <summary>
        /// A lot counts as locked only while its stamp is younger than IntervaloBloqueo. With no
        /// ControlLote row it returns false.
        /// </summary>
        public bool isLoteBloqueado()
        {
            SqlConnection conn = Configuracion.Instance().Conexion;
            SqlCommand cmd = new SqlCommand("SELECT Cerrando FROM ControlLote WHERE NoLote=" + noLoteActual.ToString() + " and Cod_Empresa=" + cod_Empresa, conn);
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                // GetInt64 needs a bigint value; a NULL Cerrando throws rather than reading as
                // unlocked.
                long tks = dr.GetInt64(0);
                dr.Close();
                // Example: with a stamp taken 3 minutes ago and IntervaloBloqueo 5, 3 < 5 gives
                // locked. A Cerrando of 0 gives a span of centuries, which reads as unlocked.
                TimeSpan ts = new TimeSpan(DateTime.Now.Ticks - tks);
                return ts.TotalMinutes < Configuracion.Instance().IntervaloBloqueo;
            }
            else
                dr.Close();
            return false;
        }

        /// <summary>
        /// Closes the current lot. It needs at least one ficha in it for the current period, and a
        /// lock taken by this instance within IntervaloBloqueo. Both failures throw before anything
        /// is written.
        /// </summary>
        public void CerrarLote()
        {
            // Re-read so the lot being closed is the one the database holds now, not an older
            // cached number.
            noLoteActual = getNoLoteActual();
            SqlConnection conn = Configuracion.Instance().Conexion;
            SqlCommand cmdd = new SqlCommand("SELECT TOP 1 NoRegistro FROM FichaCompra WHERE Periodo = "+ DataPeriodo.Instance().PeriodoActual.ToString() +" AND NoLote="+noLoteActual.ToString()+" AND Cod_Empresa="+cod_Empresa, conn);
            SqlDataReader dr = cmdd.ExecuteReader();
            if (dr.Read())
            {
                dr.Close();
                TimeSpan ts = new TimeSpan(DateTime.Now.Ticks - this.ticks);
                if (ts.TotalMinutes < Configuracion.Instance().IntervaloBloqueo)
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    // The balance procedure, the lot increment and the Lotes date commit or roll
                    // back together; the catch rolls back and rethrows.
                    cmd.Transaction = conn.BeginTransaction();
                    try
                    {

                    cmd.Parameters.Add("Cod_Empresa", System.Data.SqlDbType.Int).Value = cod_Empresa;
                    cmd.Parameters.Add("Periodo", System.Data.SqlDbType.Int).Value = DataPeriodo.Instance().PeriodoActual;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "ActualizarSaldo";
                    cmd.ExecuteNonQuery();

                    cmd.CommandType = System.Data.CommandType.Text;
                    // Advances the counter for the whole company row; from here on the database's
                    // current lot is the next one.
                    cmd.CommandText = "UPDATE ControlLote SET NoLote=NoLote+1 WHERE Cod_Empresa = " + cod_Empresa;
                    cmd.ExecuteNonQuery();

                    cmd.Parameters.Add("@Fecha", System.Data.SqlDbType.DateTime).Value = System.DateTime.Now.Date;
                    // noLoteActual still holds the lot being closed, read before the increment.
                    // For example, closing lot 7 writes the Lotes row for 7 while ControlLote
                    // already says 8.
                    cmd.CommandText = "UPDATE Lotes SET Fecha = @Fecha WHERE Periodo = " + DataPeriodo.Instance().PeriodoActual.ToString() + " AND Cod_Almacen=" + cod_Empresa + " AND NoLote=" + noLoteActual.ToString();
                    // When no Lotes row exists for this lot, the command text switches to an
                    // INSERT, so the following execution creates the row with today's date.
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        cmd.CommandText = "INSERT INTO Lotes (Periodo, Cod_Almacen,NoLote,Fecha) VALUES (" + DataPeriodo.Instance().PeriodoActual.ToString() + "," + cod_Empresa + "," + noLoteActual.ToString() + ",@Fecha)";
                    }
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
                    }
                    catch
                    {
                        if (cmd.Transaction != null)
                            cmd.Transaction.Rollback();
                        throw;
                    }
                    cmd.Dispose();
                    cmd = null;

                    // The re-read must come before the unlock: BloquearLote(false) filters on
                    // NoLote, which is now the incremented value. With the old number it would
                    // match no row and Cerrando would stay set.
                    noLoteActual = getNoLoteActual();
                    this.BloquearLote(false);
                }
                else
                    throw new Exception("Ha sobrepasado el tiempo de espera para realizar el cierre del lote.\n\rCierre la ventana e intentelo otra vez.");
            }
            else
            {
                dr.Close();
                throw new Exception("No existe ninguna ficha de compra.");  
            }
        }

        /// <summary>
        /// Returns 0 when the company has no ControlLote row, as after a fresh setup before
        /// InitLote.
        /// </summary>
        private int getNoLoteActual()
        {

            SqlConnection conn = Configuracion.Instance().Conexion;

            SqlCommand cmd = new SqlCommand("SELECT NoLote FROM ControlLote WHERE Cod_Empresa = " + cod_Empresa, conn);

            object nu = cmd.ExecuteScalar();

            int nuact = 0;

            if (nu != null)
                nuact = int.Parse(nu.ToString());

            return nuact;        
        }

        /// <summary>
        /// Same lookup for any company code passed in. It leaves the cached company and lot
        /// untouched.
        /// </summary>
        public int getNoLoteActual(int almacen)
        {

            SqlConnection conn = Configuracion.Instance().Conexion;

            SqlCommand cmd = new SqlCommand("SELECT NoLote FROM ControlLote WHERE Cod_Empresa = " + almacen.ToString(), conn);

            object nu = cmd.ExecuteScalar();

            int nuact = 0;

            if (nu != null)
                nuact = int.Parse(nu.ToString());

            return nuact;

        }

        /// <summary>
        /// Sums Peso*Precio, each product rounded to 2 decimals, over the summary lines of every
        /// ficha in the current lot, company and period.
        /// </summary>
        public decimal getImporteLoteActual()
        {
            SqlConnection conn = Configuracion.Instance().Conexion;

            // The lot number comes from NoLoteActual (a fresh query on the cached cod_Empresa),
            // while the company filter reads Configuracion directly. The two agree only after
            // CambioEmpresa has run for the current company.
            SqlCommand cmd = new SqlCommand(" SELECT SUM(ROUND(Peso*Precio,2)) FROM FichaCompraResumen fcr " +
                                            " INNER JOIN FichaCompra fc ON fc.Cod_Empresa = fcr.Cod_Empresa AND fc.NoRegistro = fcr.NoRegistro " +
                                            " WHERE fc.NoLote =" + this.NoLoteActual.ToString() +" AND fc.Cod_Empresa ="+Configuracion.Instance().Cod_Empresa.ToString()+" AND fc.Periodo ="+DataPeriodo.Instance().PeriodoActual.ToString(),conn);

            SqlDataReader dr = cmd.ExecuteReader();

            decimal importe;
            importe = 0;

            // SUM over no rows yields NULL, which reads as an empty string, so a lot with no
            // fichas returns 0.
            if (dr.Read() && dr[0].ToString() != "")
            {
                importe = decimal.Parse(dr[0].ToString());
            }
            dr.Close();
            dr = null;

            return importe;
        }

        /// <summary>
        /// Total weight of the current lot, built the same way as getImporteLoteActual without the
        /// price factor or rounding.
        /// </summary>
        public decimal getPesoLoteActual()
        {
            SqlConnection conn = Configuracion.Instance().Conexion;

            SqlCommand cmd = new SqlCommand(" SELECT SUM(Peso) FROM FichaCompraResumen fcr " +
                                            " INNER JOIN FichaCompra fc ON fc.Cod_Empresa = fcr.Cod_Empresa AND fc.NoRegistro = fcr.NoRegistro " +
                                            " WHERE fc.NoLote =" + this.NoLoteActual.ToString() + " AND fc.Cod_Empresa =" + Configuracion.Instance().Cod_Empresa.ToString() + " AND fc.Periodo =" + DataPeriodo.Instance().PeriodoActual.ToString(), conn);

            SqlDataReader dr = cmd.ExecuteReader();

            decimal peso;
            peso = 0;

            if (dr.Read() && dr[0].ToString() != "")
            {
                peso = decimal.Parse(dr[0].ToString());
            }
            dr.Close();
            dr = null;

            return peso;
        }


        /// <summary>
        /// Uses the current period from DataPeriodo.
        /// </summary>
        public DateTime getFechaLote(int noLote, int tipoFecha)
        {
            return this.getFechaLote(DataPeriodo.Instance().PeriodoActual, noLote, tipoFecha);
        }

        /// <summary>
        /// tipoFecha picks the column: 0 for the earliest ficha date, 1 for the latest. When the
        /// lot has no fichas the aggregate is NULL and DateTime.Now is returned.
        /// </summary>
        public DateTime getFechaLote(int periodo, int noLote, int tipoFecha)
        {
            SqlConnection conn = Configuracion.Instance().Conexion;

            SqlCommand cmd = new SqlCommand(" SELECT Min(Fecha), Max(Fecha) FROM FichaCompra fc " +
                                            " WHERE fc.NoLote =" + noLote.ToString() + " AND fc.Cod_Empresa =" + Configuracion.Instance().Cod_Empresa.ToString() + " AND fc.Periodo = "+periodo.ToString(), conn);

            SqlDataReader dr = cmd.ExecuteReader();

            DateTime fecha = DateTime.Now;

            if (dr.Read() && dr[tipoFecha].ToString() != "")
            {
                fecha = DateTime.Parse(dr[tipoFecha].ToString());
            }
            dr.Close();
            dr = null;

            return fecha;
        }

        /// <summary>
        /// Reads the closing date that CerrarLote stores in Lotes; if the lot has no Lotes row it
        /// returns DateTime.Now.
        /// </summary>
        public DateTime getFechaCierreLote(int periodo, int NoLote)
        {
            SqlConnection conn = Configuracion.Instance().Conexion;

            SqlCommand cmd = new SqlCommand(" SELECT Fecha FROM Lotes " +
                                            " WHERE Periodo = " + periodo.ToString() + " AND Cod_Almacen =" + Configuracion.Instance().Cod_Empresa.ToString() + " AND NoLote="+NoLote.ToString(), conn);

            SqlDataReader dr = cmd.ExecuteReader();

            DateTime fecha = DateTime.Now;

            if (dr.Read())
            {
                fecha = DateTime.Parse(dr["Fecha"].ToString());
            }

            dr.Close();
            dr = null;

            return fecha;
        }

        /// <summary>
        /// Resets the company's ControlLote row to the starting lot from Parametros.NoLoteInicial
        /// with Cerrando 0. A missing Parametros row, NULL or 0 all start at lot 1.
        /// </summary>
        public void InitLote()
        {
            SqlConnection conn = Configuracion.Instance().Conexion;
            SqlTransaction trans = conn.BeginTransaction();

            SqlCommand cmdp = new SqlCommand("SELECT ISNULL(NoLoteInicial,0) FROM Parametros WHERE Cod_Empresa = " + cod_Empresa, conn, trans);
            cmdp.CommandType = System.Data.CommandType.Text;
            SqlDataReader drp = cmdp.ExecuteReader();
            int nolote = 1;
            if (drp.Read())
            {
                if (drp[0] != null && drp[0].ToString() != "0")
                {
                    nolote = int.Parse(drp[0].ToString());
                }
            }
            // The reader must be closed before the same command and connection run the DELETE and
            // INSERT.
            drp.Close();
            drp = null;

            try
            {
            cmdp.CommandText = "DELETE FROM ControlLote WHERE Cod_Empresa = " + cod_Empresa;
            cmdp.ExecuteNonQuery();
            // Values are positional: company code, lot number, then Cerrando 0 so the lot starts
            // unlocked.
            cmdp.CommandText = "INSERT INTO ControlLote VALUES(" + cod_Empresa + "," + nolote.ToString() + ",0)";
            cmdp.ExecuteNonQuery();
            trans.Commit();
            }
            catch
            {
                trans.Rollback();
                throw;
            }
            noLoteActual = nolote;
        }


        /// <summary>
        /// True only when the company has no ficha in the current period; any existing ficha blocks
        /// reinitializing.
        /// </summary>
        public bool PermitirInicializarLote()
        {
            bool resultado = false;
            SqlConnection conn = Configuracion.Instance().Conexion;
            SqlCommand cmd = new SqlCommand("SELECT Top 1 NoLote FROM FichaCompra WHERE Cod_Empresa = " + cod_Empresa+ " AND Periodo = "+ DataPeriodo.Instance().PeriodoActual.ToString(), conn);
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
                resultado = false;
            else
                resultado = true;
            dr.Close();

            return resultado;
        }

        /// <summary>
        /// Returns {min, max} NoRegistro for the lot. When the lot has no fichas, MIN is NULL and
        /// the array stays {0, 0}.
        /// </summary>
        public int [] getRangoFichas(int periodo, int noLote)
        {
            SqlConnection conn = Configuracion.Instance().Conexion;

            SqlCommand cmd = new SqlCommand(" SELECT Min(NoRegistro), Max(NoRegistro) FROM FichaCompra fc " +
                                            " WHERE fc.Periodo =" + periodo.ToString() +" AND fc.NoLote =" + noLote.ToString() + " AND fc.Cod_Empresa =" + Configuracion.Instance().Cod_Empresa.ToString(), conn);

            SqlDataReader dr = cmd.ExecuteReader();

            int[] rg = null;
            if (dr.Read())
            {
                rg = new int[2];
                if (dr[0].ToString() != "")
                {                    
                    rg[0] = int.Parse(dr[0].ToString());
                    rg[1] = int.Parse(dr[1].ToString());
                }
            }

            dr.Close();
            dr = null;

            return rg;
        }


        /// <summary>
        /// almacen is matched against FichaCompra.Cod_Empresa; COUNT gives 0 for an empty lot.
        /// </summary>
        public int getCantidadFichas(int almacen, int periodo, int noLote)
        {
            SqlConnection conn = Configuracion.Instance().Conexion;

            SqlCommand cmd = new SqlCommand(" SELECT Count(NoRegistro) FROM FichaCompra fc " +
                                            " WHERE fc.Periodo =" + periodo.ToString() + " AND fc.NoLote =" + noLote.ToString() + " AND fc.Cod_Empresa =" + almacen.ToString(), conn);

            SqlDataReader dr = cmd.ExecuteReader();

            int cantFicha = 0;
            if (dr.Read())
            {
                if (dr[0].ToString() != "")
                {
                    cantFicha =int.Parse(dr[0].ToString());
                }
            }

            dr.Close();
            dr = null;

            return cantFicha;
        
        }

        /// <summary>
        /// Marks a lot as reopened in Lotes_Abiertos, inside one transaction. With moverFichas it
        /// first moves that lot's fichas to the previous lot number, for example lot 7's fichas
        /// become lot 6.
        /// </summary>
        public void ReabrirLote(int almacen, int periodo, int noLote, bool moverFichas)
        {
            SqlConnection conn = Configuracion.Instance().Conexion;
            SqlTransaction trans = conn.BeginTransaction();
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.Transaction = trans;

                cmd.CommandType = System.Data.CommandType.Text;

                if (moverFichas)
                {
                    cmd.CommandText = "UPDATE fichaCompra SET noLote=" + (noLote - 1).ToString() + "  WHERE Cod_Empresa = " + almacen.ToString() + " AND periodo = " + periodo.ToString() + " AND NoLote = " + noLote.ToString();
                    cmd.ExecuteNonQuery();
                }

                cmd.CommandText = "INSERT INTO Lotes_Abiertos (Cod_Almacen, Periodo, NoLote) VALUES (" + almacen.ToString() + ", " + periodo.ToString() + "," + noLote.ToString() + ")";
                cmd.ExecuteNonQuery();
                trans.Commit();
                cmd = null;
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
        }

        /// <summary>
        /// Removes the reopened mark; runs without a transaction, and deleting a mark that does not
        /// exist is not an error.
        /// </summary>
        public void CerrarLoteReAbierto(int almacen, int periodo, int noLote)
        {
            SqlConnection conn = Configuracion.Instance().Conexion;
            
            try
            {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            
            cmd.CommandType = System.Data.CommandType.Text;
            
            cmd.CommandText = "DELETE FROM Lotes_Abiertos  WHERE  Cod_Almacen=" + almacen.ToString() + " AND Periodo= " + periodo.ToString() + " AND NoLote = " + noLote.ToString();
            cmd.ExecuteNonQuery();
            cmd = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// True when Lotes_Abiertos has a row for this company, period and lot.
        /// </summary>
        public bool isLoteAbierto(int almacen, int periodo, int nolote)
        {
            SqlConnection conn = Configuracion.Instance().Conexion;

            SqlCommand cmd = new SqlCommand("SELECT NoLote FROM Lotes_Abiertos WHERE Cod_Almacen = " + almacen.ToString() + " AND Periodo = " + periodo.ToString() + " AND NoLote=" + nolote.ToString(), conn);

            SqlDataReader dr = cmd.ExecuteReader();

            if (dr.Read())
            {
                dr.Close();
                return true;
            }
            dr.Close();
            return false;
        }

        /// <summary>
        /// Lists every reopened lot across all companies, ordered by company, then newest period
        /// and lot first.
        /// </summary>
        public List<DataLote> getLotesAbiertos()
        {
            List<DataLote> lista = new List<DataLote>();
            // The inner joins mean a reopened lot is listed only if it also has a Lotes closing
            // row and matching Parametros and Periodos rows. Lots without fichas show a count of 0
            // through ISNULL.
            SqlCommand cmd = new SqlCommand("SELECT la.Cod_Almacen,p.Nombre_Corto AS Nombre_Almacen,"+
                                            "  la.Periodo, la.NoLote, la.Fecha AS FechaAbierto, l.Fecha AS FechaCerrado, ISNULL(fc.CantFichas,0) AS CantFichas, pr.Descripcion As DescPeriodo " +
                                            " FROM Lotes_Abiertos la INNER JOIN Lotes l " +
                                            " ON l.Cod_Almacen = la.Cod_Almacen AND l.Periodo=la.Periodo AND l.NoLote = la.NoLote" +
                                            " INNER JOIN Parametros p ON p.Cod_Empresa = la.Cod_Almacen" +
                                            " INNER JOIN Periodos pr ON pr.Cod_Almacen = l.Cod_Almacen AND pr.Periodo = l.Periodo" +
                                            " LEFT JOIN (SELECT Cod_Empresa, Periodo,NoLote, Count(NoRegistro) AS CantFichas FROM FichaCompra " +
                                            "             GROUP BY Cod_Empresa, Periodo,NoLote) fc" +
                                            " ON fc.Cod_Empresa = la.Cod_Almacen AND fc.Periodo=la.Periodo AND fc.NoLote = la.NoLote" +
                                            " ORDER BY la.Cod_Almacen, la.Periodo desc, la.NoLote Desc", Configuracion.Instance().Conexion);

            cmd.CommandType = System.Data.CommandType.Text;
            SqlDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                if (dr != null)
                    dr.Close();
                dr = null;
                throw ex;
            }

            try
            {
            while (dr.Read())
            {
                DataLote dl = new DataLote();
                dl.Cod_Almacen = int.Parse(dr["Cod_Almacen"].ToString());
                dl.Nombre_Almacen = dr["Nombre_Almacen"].ToString();
                dl.Periodo = int.Parse(dr["Periodo"].ToString());
                dl.DescPeriodo = dr["DescPeriodo"].ToString();
                dl.NoLote = int.Parse(dr["NoLote"].ToString());
                dl.FechaCerrado = DateTime.Parse(dr["FechaCerrado"].ToString());
                dl.FechaReAbierto = DateTime.Parse(dr["FechaAbierto"].ToString());                
                dl.CantFichas = int.Parse(dr["CantFichas"].ToString());
                lista.Add(dl);
            }
            }
            finally
            {
            dr.Close();
            }
            dr = null;
            cmd = null;

            return lista;
        }

        /// <summary>
        /// Returns null when the lot has no Lotes row, meaning it was never closed, or when the
        /// Parametros or Periodos rows are missing.
        /// </summary>
        public DataLote getLote(int almacen, int periodo, int noLote)
        {
            DataLote dl = null;
            // Lotes drives the query with a left join to Lotes_Abiertos, so a lot never reopened
            // gets FechaAbierto 1900-01-01 from ISNULL instead of being dropped.
            SqlCommand cmd = new SqlCommand("SELECT l.Cod_Almacen,p.Nombre_Corto AS Nombre_Almacen, l.Periodo, l.NoLote, ISNULL(la.Fecha,'01/01/1900') AS FechaAbierto, l.Fecha AS FechaCerrado, ISNULL(fc.CantFichas,0) AS CantFichas, pr.Descripcion As DescPeriodo" +
                                            " FROM Lotes l LEFT JOIN Lotes_Abiertos la" +
                                            " ON la.Cod_Almacen = l.Cod_Almacen AND la.Periodo=l.Periodo AND la.NoLote = l.NoLote" +
                                            " INNER JOIN Parametros p ON p.Cod_Empresa = l.Cod_Almacen" +
                                            " INNER JOIN Periodos pr ON pr.Cod_Almacen = l.Cod_Almacen AND pr.Periodo = l.Periodo" +
                                            " LEFT JOIN (SELECT Cod_Empresa, Periodo,NoLote, Count(NoRegistro) AS CantFichas FROM FichaCompra " +
                                            "             GROUP BY Cod_Empresa, Periodo,NoLote) fc" +
                                            " ON fc.Cod_Empresa = l.Cod_Almacen AND fc.Periodo=l.Periodo AND fc.NoLote = l.NoLote" +
                                            " WHERE l.Cod_Almacen=" + almacen.ToString() + " AND l.Periodo =" + periodo.ToString() +" AND l.NoLote ="+ noLote.ToString(), Configuracion.Instance().Conexion);

            cmd.CommandType = System.Data.CommandType.Text;
            SqlDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                if (dr != null)
                    dr.Close();
                dr = null;
                throw ex;
            }

            if (dr.Read())
            {
                dl = new DataLote();

                dl.Cod_Almacen = int.Parse(dr["Cod_Almacen"].ToString());
                dl.Nombre_Almacen = dr["Nombre_Almacen"].ToString();
                dl.Periodo = int.Parse(dr["Periodo"].ToString());
                dl.DescPeriodo = dr["DescPeriodo"].ToString();
                dl.NoLote = int.Parse(dr["NoLote"].ToString());
                dl.FechaCerrado = DateTime.Parse(dr["FechaCerrado"].ToString());
                dl.FechaReAbierto = DateTime.Parse(dr["FechaAbierto"].ToString());
                dl.CantFichas = int.Parse(dr["CantFichas"].ToString());           
            }
            dr.Close();
            dr = null;
            cmd = null;

            return dl;
        }
    }
}
