/*
 * Keeps the current purchase period for the company code in Configuracion.Cod_Empresa in a static
 * Periodo cache, and reloads it whenever that code differs from the one the cache was loaded for.
 * PeriodoActual and getPeriodoActual read the cache, while getPeriodo and GetPeriodos query the
 * Periodos table directly. CrearNuevoPeriodo, reached through NuevoPeriodo, closes the active
 * period, activates or inserts the next one and resets the registration counters in one
 * transaction, then updates the cached object in place. All statements run on the shared
 * Configuracion connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace CompraJoyas
{
    public class DataPeriodo
    {
        /// <summary>
        /// Created lazily by Instance(); the constructor is public, but every instance shares the
        /// static cache fields below.
        /// </summary>
        private static DataPeriodo instance;
        /// <summary>
        /// Null until the first read; InitPeriodo replaces it and CrearNuevoPeriodo changes it in
        /// place, so callers holding it see the new code.
        /// </summary>
        private static Periodo periodoActual = null;

        /// <summary>
        /// Company code the cache belongs to; it is read when the type initializes, so
        /// Configuracion must be usable by then.
        /// </summary>
        static int almacen = Configuracion.Instance().Cod_Empresa;

        public DataPeriodo()
        {          
        }

        public static DataPeriodo Instance()
        {
            if (instance == null)
            {
                instance = new DataPeriodo();
            }

            return instance;
        }

        #region Propiedades

        #region PeriodoActual
        public int PeriodoActual
        {
            get
            {
                // Reloads when nothing is cached or the company changed, e.g. cached for 3 while
                // the configuration now says 5 makes InitPeriodo query company 5.
                if ((periodoActual == null) || (almacen != Configuracion.Instance().Cod_Empresa))
                {
                    InitPeriodo();
                    // Set only after InitPeriodo succeeds, so if the load throws the codes still
                    // differ and the next read retries.
                    almacen = Configuracion.Instance().Cod_Empresa;
                }

                // Is 0 when the company has no active period, from InitPeriodo's placeholder.
                return periodoActual.Codigo;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Uses the given warehouse rather than the configured company; returns null when no row
        /// matches or when any exception occurs, because the catch is empty.
        /// </summary>
        public Periodo getPeriodo(int almacen, int codigo)
        {
            Periodo periodo = null;
            SqlCommand comando = new SqlCommand("SELECT Periodo, Descripcion FROM Periodos WHERE Cod_Almacen = " + almacen.ToString() + " AND Periodo = " + codigo.ToString(), Configuracion.Instance().Conexion);
            comando.CommandType = CommandType.Text;
            try
            {
                DataSet DS = new DataSet();
                SqlDataAdapter DA = new SqlDataAdapter(comando);
                DA.Fill(DS);

                if (DS.Tables[0].Rows.Count > 0)
                {
                    DataRow fila = DS.Tables[0].Rows[0];
                    periodo = new Periodo(int.Parse(fila[0].ToString()), fila[1].ToString());
                }
            }
            catch (Exception)
            {
            }

            return periodo;
        }

        /// <summary>
        /// Same refresh rule as PeriodoActual, but returns the shared cached object itself.
        /// </summary>
        public Periodo getPeriodoActual()
        {
            if ((periodoActual == null) || (almacen != Configuracion.Instance().Cod_Empresa))
            {
                InitPeriodo();
                almacen = Configuracion.Instance().Cod_Empresa;
            }

            return periodoActual;
        }

        #region NuevoPeriodo
        public int NuevoPeriodo()
        {            
            return CrearNuevoPeriodo(Configuracion.Instance().Cod_Empresa);
        }

        public int NuevoPeriodo(int Cod_Almacen)
        {
            return CrearNuevoPeriodo(Cod_Almacen);
        }
        #endregion


        #region Metodos


        #region InitPeriodo
        /// <summary>
        /// Picks the highest Periodo flagged Actual=1 for the configured company; with no such row
        /// the cache becomes Periodo(0, "") rather than null.
        /// </summary>
        private void InitPeriodo()
        {                  
            string cod_Almacen = Configuracion.Instance().Cod_Empresa.ToString();
            SqlCommand comando = new SqlCommand("SELECT Periodo, Descripcion FROM Periodos WHERE Cod_Almacen = " + cod_Almacen + " AND Periodo = (SELECT Max(Periodo) FROM Periodos WHERE Actual=1 AND Cod_Almacen = " + cod_Almacen + ")" , Configuracion.Instance().Conexion);
            comando.CommandType = CommandType.Text;
            try
            {
                SqlDataReader reader = comando.ExecuteReader();
                if (reader.Read())
                {
                    periodoActual = new Periodo(int.Parse(reader[0].ToString()), reader[1].ToString());
                }
                else
                {
                    periodoActual = new Periodo(0, "");
                }
                reader.Close();                
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region CrearNuevoPeriodo

        /// <summary>
        /// Example: with period 4 active, it clears Actual on 4, sets Actual on 5 or inserts 5 with
        /// the current year as description, and sets NoRegistro to 1 for the warehouse.
        /// </summary>
        private int CrearNuevoPeriodo(int cod_Almacen)
        {
            // Read before the transaction begins; ISNULL makes it 0 when no period is active, so
            // the first UPDATE touches nothing and period 1 is created.
            int periodo = int.Parse(new SqlCommand("SELECT ISNULL(MAX(Periodo),0) FROM Periodos WHERE Actual=1 AND Cod_Almacen = " + cod_Almacen.ToString(), Configuracion.Instance().Conexion).ExecuteScalar().ToString());
            SqlTransaction tran = Configuracion.Instance().Conexion.BeginTransaction();
            try
            {
                SqlCommand comando = new SqlCommand("UPDATE Periodos SET Actual=0 WHERE Cod_Almacen = " + cod_Almacen.ToString() + " AND Periodo=" + periodo.ToString(), Configuracion.Instance().Conexion, tran);
                comando.ExecuteNonQuery();

                periodo++;


                comando.CommandText = "UPDATE Periodos SET Actual=1 WHERE Cod_Almacen = " + cod_Almacen.ToString() + " AND Periodo=" + periodo.ToString();
                // ExecuteNonQuery returns the affected row count; 0 means the next period has no
                // row yet, so it is inserted.
                if (comando.ExecuteNonQuery() == 0)
                {
                    comando.CommandText = "INSERT INTO Periodos (Cod_Almacen, Periodo,Descripcion, Actual) VALUES (" + cod_Almacen.ToString() + "," + periodo.ToString() + ",CONVERT(VARCHAR,Year(GetDate())),1)";
                    comando.ExecuteNonQuery();
                }

                // Reiniciamos los NoRegistro de FichaCompra_ControlNoregistro
                comando.CommandText = "UPDATE FichaCompra_ControlNoregistro SET NoRegistro=1 WHERE Cod_Almacen = " + cod_Almacen.ToString();
                comando.ExecuteNonQuery();

                tran.Commit();
                // Runs after Commit; a different warehouse or an empty cache is left alone and
                // reloads on the next read.
                if (cod_Almacen == almacen && periodoActual != null)
                {
                    periodoActual.Codigo = periodo;
                    periodoActual.Descripcion = DateTime.Today.Year.ToString();
                }
            }
            catch (Exception)
            {
                // Undoes every statement run in the transaction before the error is rethrown.
                tran.Rollback();
                throw;
            }
            return periodo;
        }
        #endregion

        #region AutoChangePeriod
        /// <summary>
        /// Only acts when the AutoChangePeriod setting is on; opens a new period when the active
        /// period's FechaInicio year is not the current year.
        /// </summary>
        private void AutoChangePeriod()
        {
            if (Configuracion.Instance().AutoChangePeriod)
            {
                //\\ Comprobamos si el periodo inicia este año
                SqlCommand comando = new SqlCommand("SELECT Year(FechaInicio) FROM Periodos WHERE Actual=1 AND Cod_Almacen = " + Configuracion.Instance().Cod_Empresa.ToString() , Configuracion.Instance().Conexion);
                comando.CommandType = CommandType.Text;
                SqlDataReader reader = comando.ExecuteReader();
                // Stays 0 when no active row exists, which never equals the current year, so a new
                // period is created.
                int año = 0;
                if (reader.Read())
                {
                    año = int.Parse(reader[0].ToString());
                }
                reader.Close();

                if (año != DateTime.Now.Year)
                {
                    CrearNuevoPeriodo(Configuracion.Instance().Cod_Empresa); 
                }
            }
        }
        #endregion

        #region GetPeriodos
        /// <summary>
        /// Lists the configured company's periods with active ones first, then by descending code;
        /// it returns an empty list when none exist.
        /// </summary>
        public List<Periodo> GetPeriodos()
        {                        
            DataSet DS = new DataSet();
            SqlDataAdapter DA = new SqlDataAdapter("SELECT Periodo, Descripcion FROM Periodos WHERE Cod_Almacen=" + Configuracion.Instance().Cod_Empresa.ToString() + " ORDER BY Actual DESC, Periodo DESC", Configuracion.Instance().Conexion);
            DA.Fill(DS);

            List<Periodo> periodos = new List<Periodo>();
            foreach (DataRow fila in DS.Tables[0].Rows)
            {
                periodos.Add(new Periodo(int.Parse(fila[0].ToString()), fila[1].ToString()));
            }
            return periodos;
        }
        #endregion

      
        #endregion
    }

    /// <summary>
    /// Mutable code and description pair, so the cached instance can be updated in place.
    /// </summary>
    public class Periodo
    {
        private int codigo ;
        private string descripcion = "";
        public Periodo(int codigo, string descripcion)
        {
            this.codigo = codigo;
            this.descripcion = descripcion;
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
    }
}
