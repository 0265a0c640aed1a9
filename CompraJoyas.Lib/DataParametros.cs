/*
 * Holds one company's row of the Parametros table, keyed by Cod_Empresa, and moves it between
 * memory and the database over the shared connection from Configuracion. The company code starts
 * as Configuracion's current value. Cargar overwrites the fields from the stored row. Salvar
 * writes most of them back, inserting the row plus a first FichaCompra_ControlNoRegistro entry
 * when none exists, and then lets DataControlLote initialize lots if it allows that. The
 * getPrmEmpresas overloads build lists of partly filled instances, optionally filtered by the
 * current user's permission bitmask, and getNombreAlmacen reads just one company's name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

namespace CompraJoyas
{
	public class DataParametros
	{
        /// <summary>
        /// This initializer runs on every construction, including each item that getPrmEmpresas
        /// creates before overwriting the code from its row.
        /// </summary>
        int codEmpresa = Configuracion.Instance().Cod_Empresa;
        string nombreEmpresa = "", nif = "", cp = "", direccion = "", telefono = "", fichaOrigenFoto = "";
        /// <summary>
        /// NoRegistroInicial is also the starting value that Salvar writes into
        /// FichaCompra_ControlNoRegistro when it creates a company's row.
        /// </summary>
        int noRegistroInicial;
        string noRegistroLetra;
        int noLoteInicial;

        int tisaCon_CodEmpresa;
        string tisaCon_LoteDebe = "", tisaCon_LoteHaber = ""; 
        string tisaCon_TicketDebe="", tisaCon_TicketHaber="";
        /// <summary>
        /// Stays 1 until Cargar reads Tisa_CodEmpresa; Salvar never writes this column, and
        /// getPrmEmpresas items keep the 1.
        /// </summary>
        short tisa_CodEmpresa = 1;
        int tisa_CodAlmacen;
        /// <summary>
        /// Stays "0" until Cargar or getPrmEmpresas reads the Tag column; Salvar never writes it
        /// back.
        /// </summary>
        string tag = "0";

        /// <summary>
        /// The four deposit account fields are filled only by Cargar and are not part of Salvar's
        /// update or insert.
        /// </summary>
        string tisaCon_DepositoDebe;
        string tisaCon_DepositoHaber;
        string tisaCon_RDepositoDebe;
        string tisaCon_RDepositoHaber;

        string nombreCorto;
        /// <summary>
        /// Filled only by Cargar from Nombre_Corto; Salvar and getPrmEmpresas leave it untouched.
        /// </summary>
        public String NombreCorto
        {
            get { return nombreCorto; }
            set { nombreCorto = value; }
        }
        public string Field = "String B";
        public DataParametros()
		{
		}

		public int CodEmpresa
        {
			get { return codEmpresa; }
			set { codEmpresa = value; }
		}

		public string NombreEmpresa
		{
			get { return nombreEmpresa; }
			set { nombreEmpresa = value; }
		}

		public string NIF
		{
			get { return nif; }
			set { nif = value; }
		}

		public string CP
		{
			get { return cp; }
			set { cp = value; }
		}

		public string Direccion
		{
			get { return direccion; }
			set { direccion = value; }
		}

		public string Telefono
		{
			get { return telefono; }
			set { telefono = value; }
		}

		public string FichaOrigenFoto
		{
			get { return fichaOrigenFoto; }
			set { fichaOrigenFoto = value; }
		}

		public int NoRegistroInicial
		{
			get { return noRegistroInicial; }
			set { noRegistroInicial = value; }
		}

        public string NoRegistroLetra
        {
            get { return noRegistroLetra; }
            set { noRegistroLetra = value; }
        }

        public int NoLoteInicial
        {
            get { return noLoteInicial; }
            set { noLoteInicial = value; }
        }

        public int TisaCon_CodEmpresa
        {
            get { return tisaCon_CodEmpresa; }
            set { tisaCon_CodEmpresa = value; }
        }

        public string TisaCon_LoteDebe
        {
            get { return tisaCon_LoteDebe; }
            set { tisaCon_LoteDebe = value; }
        }

        public string TisaCon_LoteHaber
        {
            get { return tisaCon_LoteHaber; }
            set { tisaCon_LoteHaber = value; }
        }

        public string TisaCon_TicketDebe
        {
            get { return tisaCon_TicketDebe; }
            set { tisaCon_TicketDebe = value; }
        }

        public string TisaCon_TicketHaber
        {
            get { return tisaCon_TicketHaber; }
            set { tisaCon_TicketHaber = value; }
        }

        public short Tisa_CodEmpresa
        {
            get { return tisa_CodEmpresa; }
            set { tisa_CodEmpresa = value; }
        }

        public int Tisa_CodAlmacen
        {
            get { return tisa_CodAlmacen; }
            set { tisa_CodAlmacen = value; }
        }

        

		public string Tag
		{
			get { return tag; }
			set { tag = value; }
		}

        public string TisaCon_DepositoDebe
        {
            get { return tisaCon_DepositoDebe; }
            set { tisaCon_DepositoDebe = value; }
        }

        public string TisaCon_DepositoHaber
        {
            get { return tisaCon_DepositoHaber; }
            set { tisaCon_DepositoHaber = value; }
        }

        public string TisaCon_RDepositoDebe
        {
            get { return tisaCon_RDepositoDebe; }
            set { tisaCon_RDepositoDebe = value; }
        }

        public string TisaCon_RDepositoHaber
        {
            get { return tisaCon_RDepositoHaber; }
            set { tisaCon_RDepositoHaber = value; }
        }




        /// <summary>
        /// The update targets the row for codEmpresa, which Cargar may have replaced. Only the
        /// columns listed in it are stored; Tag, Tisa_CodEmpresa, NombreCorto and the deposit
        /// accounts keep whatever the table already holds.
        /// </summary>
        public  void Salvar()
        {
            SqlCommand cmd;

            cmd = new SqlCommand("UPDATE Parametros SET  Nombre_Emp= @Nombre_Emp, NIF= @NIF, CP = @CP, Direccion = @Direccion, Telefono = @Telefono, Origen_Foto = @Origen_Foto, NoRegInicial = @NoRegInicial, NoRegLetra = @NoRegLetra, NoLoteInicial = @NoLoteInicial, TisaCon_CodEmpresa = @TisaCon_CodEmpresa, TisaCon_LoteDebe = @TisaCon_LoteDebe, TisaCon_LoteHaber = @TisaCon_LoteHaber, TisaCon_TicketDebe = @TisaCon_TicketDebe, TisaCon_TicketHaber = @TisaCon_TicketHaber, Tisa_CodAlmacen = @Tisa_CodAlmacen WHERE Cod_Empresa = @Cod_Empresa", Configuracion.Instance().Conexion);
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.AddWithValue("@Cod_Empresa", codEmpresa);
            // The ?? "" fallbacks store a null string field as empty text instead of a parameter
            // left without a value.
            cmd.Parameters.AddWithValue("@Nombre_Emp", nombreEmpresa ?? "");
            cmd.Parameters.AddWithValue("@NIF", nif ?? "");
            cmd.Parameters.AddWithValue("@CP", cp ?? "");
            cmd.Parameters.AddWithValue("@Direccion", direccion ?? "");
            cmd.Parameters.AddWithValue("@Telefono", telefono ?? "");
            cmd.Parameters.AddWithValue("@Origen_Foto", fichaOrigenFoto ?? "");
            cmd.Parameters.AddWithValue("@NoRegInicial", noRegistroInicial);
            cmd.Parameters.AddWithValue("@NoRegLetra", noRegistroLetra ?? "");
            cmd.Parameters.AddWithValue("@NoLoteInicial", noLoteInicial);
            cmd.Parameters.AddWithValue("@TisaCon_CodEmpresa", tisaCon_CodEmpresa);
            cmd.Parameters.AddWithValue("@TisaCon_LoteDebe", tisaCon_LoteDebe ?? "");
            cmd.Parameters.AddWithValue("@TisaCon_LoteHaber", tisaCon_LoteHaber ?? "");
            cmd.Parameters.AddWithValue("@TisaCon_TicketDebe", tisaCon_TicketDebe ?? "");
            cmd.Parameters.AddWithValue("@TisaCon_TicketHaber", tisaCon_TicketHaber ?? "");
            cmd.Parameters.AddWithValue("@Tisa_CodAlmacen", tisa_CodAlmacen);

            // Zero affected rows means no Parametros row exists for this code, so the same
            // parameter set is reused to insert one.
            if (cmd.ExecuteNonQuery() == 0)
            {
                cmd.CommandText = "INSERT INTO Parametros (Cod_Empresa, Nombre_Emp, NIF,CP, Direccion, Telefono, Origen_Foto,NoRegInicial, NoRegLetra, NoLoteInicial,TisaCon_CodEmpresa,TisaCon_LoteDebe,TisaCon_LoteHaber,TisaCon_TicketDebe,TisaCon_TicketHaber, Tisa_CodAlmacen) VALUES (@Cod_Empresa,@Nombre_Emp,@NIF,@CP,@Direccion,@Telefono,@Origen_Foto,@NoRegInicial,@NoRegLetra,@NoLoteInicial,@TisaCon_CodEmpresa,@TisaCon_LoteDebe,@TisaCon_LoteHaber,@TisaCon_TicketDebe,@TisaCon_TicketHaber,@Tisa_CodAlmacen)";
                cmd.ExecuteNonQuery();

                // Runs only when the row was just created: it records the company code as
                // Cod_Almacen with NoRegistroInicial as its first registration number.
                cmd.CommandText = "INSERT INTO FichaCompra_ControlNoRegistro (Cod_Almacen, NoRegistro) VALUES (@Cod_Empresa,@NoRegInicial)";
                cmd.ExecuteNonQuery();


            }

            cmd = null;


            // Checked after every save, whether it updated or inserted.
            if (DataControlLote.Instance().PermitirInicializarLote())
            {
                DataControlLote.Instance().InitLote();
            }

		}

        public void SetFichaOrigenFoto(String newPath)
        {
            fichaOrigenFoto = newPath;

            // Changes only Origen_Foto for the current code. If no row exists for it nothing is
            // stored and no error is raised, but the field in memory has already changed.
            SqlCommand cmd = new SqlCommand("UPDATE Parametros SET  Origen_Foto = @Origen_Foto WHERE Cod_Empresa = " + codEmpresa, Configuracion.Instance().Conexion);
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.AddWithValue("@Origen_Foto", fichaOrigenFoto ?? "");
            cmd.ExecuteNonQuery();
        }
        public void Cargar()
        {
            // Uses the current codEmpresa, which is Configuracion's company unless it was set or
            // loaded otherwise.
            Cargar(codEmpresa);
        }

		public void Cargar(int cod_Almacen)
        {
			// With no matching row every field keeps its previous value. With a row, codEmpresa is
			// also taken from it, so a later Salvar writes to the loaded company. Numeric columns
			// go through int.Parse or short.Parse, so a NULL there throws.
			SqlCommand cmd = new SqlCommand("SELECT * FROM Parametros WHERE Cod_Empresa = " + cod_Almacen, Configuracion.Instance().Conexion);
            cmd.CommandType = CommandType.Text;
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            da.Fill(ds);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                codEmpresa = int.Parse(dr["Cod_Empresa"].ToString());
                nombreEmpresa = dr["Nombre_Emp"].ToString();
                nif = dr["NIF"].ToString();
                cp = dr["CP"].ToString();
                direccion = dr["Direccion"].ToString();
                telefono = dr["Telefono"].ToString();
                fichaOrigenFoto = dr["Origen_Foto"].ToString();
                noRegistroLetra = dr["NoRegLetra"].ToString();
                noRegistroInicial = int.Parse(dr["NoRegInicial"].ToString());
                noLoteInicial = int.Parse(dr["NoLoteInicial"].ToString());
                tisaCon_CodEmpresa = int.Parse(dr["TisaCon_CodEmpresa"].ToString());
                tisaCon_LoteDebe = dr["TisaCon_LoteDebe"].ToString();
                tisaCon_LoteHaber = dr["TisaCon_LoteHaber"].ToString();
                tisaCon_TicketDebe = dr["TisaCon_TicketDebe"].ToString();
                tisaCon_TicketHaber = dr["TisaCon_TicketHaber"].ToString();
                tisa_CodAlmacen = int.Parse(dr["Tisa_CodAlmacen"].ToString());
                tag = dr["Tag"].ToString();
                tisa_CodEmpresa = short.Parse(dr["Tisa_CodEmpresa"].ToString());
                tisaCon_DepositoDebe = dr["TisaCon_DepositoDebe"].ToString();
                tisaCon_DepositoHaber = dr["TisaCon_DepositoHaber"].ToString();
                tisaCon_RDepositoDebe = dr["TisaCon_RDepositoDebe"].ToString();
                tisaCon_RDepositoHaber = dr["TisaCon_RDepositoHaber"].ToString();
                nombreCorto = dr["Nombre_Corto"].ToString();
            }

            

		}

        public List<DataParametros> getPrmEmpresas(bool Todos)
        {
            // Returns every company row ordered by code, with no permission filter.
            return getPrmEmpresas("SELECT * FROM Parametros ORDER BY Cod_Empresa");
        }

		public List<DataParametros> getPrmEmpresas()
        {
            // 255 has bits 0 to 7 set, so when IdSystemUser is 0 every company with code 0 to 7
            // passes the filter below.
            int permiso = 255;

            if(Configuracion.Instance().IdSystemUser != 0)
            {
                // Reads AccAlm from a permission row with IdPermiso 1 belonging to one of the
                // user's groups; when the user has several such rows only one value is used. No
                // row gives 0, and then the list comes back empty.
                object resultPermiso = new SqlCommand("SELECT top 1 AccAlm FROM Permisos p INNER JOIN GruposUsuarios gu ON p.idGrupo=gu.idGrupo  WHERE gu.IdUsuario = " + Configuracion.Instance().IdSystemUser.ToString() + " AND p.IdPermiso=1 ", Configuracion.Instance().Conexion).ExecuteScalar();

               if(resultPermiso !=null)
                {
                    permiso = Int32.Parse(resultPermiso.ToString());
                }else
                {
                    permiso = 0;
                }

            }

			// Company c passes when bit 2^c is set in permiso. Example: permiso 6, binary 110,
			// passes codes 1 and 2, while code 0 needs the value 1 and code 3 needs 8.
			return getPrmEmpresas("SELECT * FROM Parametros WHERE (POWER(2,Cod_Empresa) & " + permiso.ToString() + ")<>0 ORDER BY Cod_Empresa");

		}

		List<DataParametros> getPrmEmpresas(string sql)
        {
            SqlCommand cmd = new SqlCommand(sql, Configuracion.Instance().Conexion);
            cmd.CommandType = CommandType.Text;
            List<DataParametros> result = new List<DataParametros>();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            da.Fill(ds);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Only the columns below are copied. NoRegistroLetra, Tisa_CodEmpresa (1), the
                // deposit accounts and NombreCorto keep a new instance's defaults, so call Cargar
                // on an item when the full row is needed.
                DataParametros dp = new DataParametros();
                dp.codEmpresa = int.Parse(dr["Cod_Empresa"].ToString());
                dp.nombreEmpresa = dr["Nombre_Emp"].ToString();
                dp.nif = dr["NIF"].ToString();
                dp.cp = dr["CP"].ToString();
                dp.direccion = dr["Direccion"].ToString();
                dp.telefono = dr["Telefono"].ToString();
                dp.fichaOrigenFoto = dr["Origen_Foto"].ToString();
                dp.noRegistroInicial = int.Parse(dr["NoRegInicial"].ToString());
                dp.noLoteInicial = int.Parse(dr["NoLoteInicial"].ToString());
                dp.tisaCon_CodEmpresa = int.Parse(dr["TisaCon_CodEmpresa"].ToString());
                dp.tisaCon_LoteDebe = dr["TisaCon_LoteDebe"].ToString();
                dp.tisaCon_LoteHaber = dr["TisaCon_LoteHaber"].ToString();
                dp.tag = dr["Tag"].ToString();
                dp.tisaCon_TicketDebe = dr["TisaCon_TicketDebe"].ToString();
                dp.tisaCon_TicketHaber = dr["TisaCon_TicketHaber"].ToString();
                dp.tisa_CodAlmacen = int.Parse(dr["Tisa_CodAlmacen"].ToString());                
                result.Add(dp);
            }

            return result;
        }

        public string getNombreAlmacen(int cod_Almacen)
        {
            // Returns "" when no row matches, when the name is NULL (DBNull prints as empty text),
            // or when the query throws for any reason.
            string nombreEmpresa = "";
           
            try
            {

                SqlCommand cmd   = new SqlCommand("SELECT Nombre_Emp FROM Parametros WHERE Cod_Empresa = " + cod_Almacen, Configuracion.Instance().Conexion);
                cmd.CommandType = CommandType.Text;

                object result = cmd.ExecuteScalar();
                if (result != null)
                {
                    nombreEmpresa = result.ToString();
                }
            }
            catch (Exception)
            {
                nombreEmpresa = "";
            }

            return nombreEmpresa;
        }
	}

}
