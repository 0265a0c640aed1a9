/*
 * Saves, reads, searches and archives purchase records (FichaCompra rows) and their material lines
 * (FichaCompraResumen rows) over the shared connection from Configuracion. Guardar inserts or
 * updates a record and rewrites its lines in one transaction, drawing a new number from
 * getMinNoRegistroLibre or getUltimoNoRegistro. Eliminar copies a record and its lines to the
 * *_Bajas tables before deleting them. Single-record and list loads go through
 * ExecuteCommandFicha, which runs a record query and a materials query under the same WHERE text
 * and hands the related DataSet to DataSetToArray, while Buscar and BuscarBajas return raw
 * DataSets. The numbering and lot helpers filter by the store and period captured in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace CompraJoyas
{
	public class DataCompras
	{
		/// <summary>
		/// Store code read from Configuracion at construction and not reassigned afterwards; used
		/// by CargarX(int), numbering and every lot query.
		/// </summary>
		int almacenActual;
		/// <summary>
		/// Period captured at construction; every helper that filters by period reads this copy
		/// rather than DataPeriodo.
		/// </summary>
		int periodoActual;
		/// <summary>
		/// Lot captured at construction. Only getMinNoRegistroLibre (as the previous lot, minus
		/// one) and getRangoFichasAbiertas use it; getFichasAbiertas, getNoTicketFichasAbiertas,
		/// getFichasXImprimir and Existe read DataControlLote again on each call.
		/// </summary>
		int noLoteActual;
        string descripcionJoyas;

        public string DescripcionJoyas
        {
            get { return descripcionJoyas; }
            set { descripcionJoyas = value; }
        }
		/// <summary>
		/// Reading the three singletons here fixes the instance's scope, so the helpers that use
		/// the captured values follow a new period or lot only through a new instance.
		/// </summary>
		public DataCompras()
		{
			almacenActual = Configuracion.Instance().Cod_Empresa;
			periodoActual = DataPeriodo.Instance().PeriodoActual;
			noLoteActual = DataControlLote.Instance().NoLoteActual;
		}

        /// <summary>
        /// Inserts when compra.NoRegistro is 0, otherwise updates the record keyed by
        /// compra.Almacen, Periodo and NoRegistro. In both cases the material lines are deleted and
        /// rewritten, all inside one transaction on the shared connection. The number used is
        /// written back to compra.NoRegistro and returned. With buscarNoRegLibres, the first gap
        /// after the previous lot is reused before falling back to the highest number plus one.
        /// </summary>
        public int Guardar(DataComprasItem compra, bool buscarNoRegLibres)
        {

            string sql = "";
            SqlCommand cmd;
            SqlCommand cmdMat;
            DataGeneral dataGeneral = DataGeneral.Instance();
            // Cargar loads the parameters whose Tag value is stamped on new records.
            DataParametros dataParametros = new DataParametros();
            dataParametros.Cargar();
            int noRegistroOriginal = 0;
            SqlConnection sqlConn;
            sqlConn = Configuracion.Instance().Conexion;
            // Every command below, including those run by the numbering helpers, must be given
            // this transaction, because ADO.NET refuses to execute a command without it on a
            // connection holding a pending local transaction.
            SqlTransaction trans = sqlConn.BeginTransaction();

            try
            {

                if (compra.NoRegistro == 0)
                {/*guardar */

                    // Touching the store's control row first takes the row lock of this UPDATE,
                    // which is held until commit or rollback. Another transaction reaching the
                    // same UPDATE for that store waits here before computing its number.
                    sql = "UPDATE FichaCompra_ControlNoRegistro SET NoRegistro=@NoRegistro WHERE Cod_Almacen = " + compra.Almacen;

                    // Actualizamos el Campo Nº Registro viene de la tabla de control de no de registro
                    cmd = new SqlCommand(sql, sqlConn, trans);
                    // Writes 0 for now; the same command runs again below with the chosen number.
                    cmd.Parameters.Add("@NoRegistro", SqlDbType.Int).Value = 0;
                    cmd.CommandType = CommandType.Text;
                    cmd.Prepare();
                    cmd.ExecuteNonQuery();

                    // Si el No registro está a 0 calculamos el siguiente
                    if (buscarNoRegLibres)
                        noRegistroOriginal = getMinNoRegistroLibre(trans);
                    // A result of 0 means no gap was searched for or none was found. Example: with
                    // a highest number of 57 the new record gets 58. With no records in the period
                    // and NoRegInicial 100, getUltimoNoRegistro returns 99 and the record gets
                    // 100. Both helpers use the captured store and period, not compra.Almacen and
                    // compra.Periodo.
                    if (noRegistroOriginal == 0)
                        noRegistroOriginal = getUltimoNoRegistro(trans) + 1;

                    // Reuses the prepared command so that the control row ends the transaction
                    // holding the number being assigned.
                    cmd.Parameters[0].Value = noRegistroOriginal;
                    cmd.ExecuteNonQuery();

                    // Store, period, number, lot, ticket, address ids, postal code, creating user
                    // and Tag are concatenated into the text. The free-text fields are bound
                    // through the parameters added after this branch.
                    sql = "INSERT INTO FichaCompra (Cod_Empresa, Periodo, NoRegistro, Nombre, Apellido, DNI, Pais, Fecha, Descripcion, NoLote, idUsuarioCreado, Telefono, Tag, NoTicket, Domicilio, DescripcionJoyas, IdTipoVia, NombreVia, Numero, Escalera, Piso, Puerta, IdPais, IdProvincia, IdMunicipio, CodigoPostal, email) VALUES ("
                        + compra.Almacen
                        + ", " + compra.Periodo
                        + ", " + noRegistroOriginal
                        + ", @Nombre"
                        + ", @Apellido"
                        + ", @DNI"
                        + ", @Pais"
                        + ", @Fecha"
                        + ", @Descripcion"
                        + "," + compra.NoLote
                        + ", " + Configuracion.Instance().IdSystemUser
                        + ", @Telefono"
                        + ", " + dataParametros.Tag
                        + "," + compra.NoTicket
                        + ", @Domicilio"
                        + ", @DescripcionJoyas"
                        + ", " + compra.IdTipoVia
                        + ", @NombreVia"
                        + ", " + compra.Numero
                        + ", @Escalera"
                        + ", @Piso"
                        + ", @Puerta"
                        + ", " + compra.IdPais
                        + ", " + compra.IdProvincia
                        + ", " + compra.IdMunicipio
                        + ", " + compra.CodigoPostal
                        + ", @email"
                        + ")";

                }
                else
                {/* Modificar Ficha */
                    // An existing record keeps its number. This UPDATE leaves lot, ticket, Tag,
                    // store and period untouched and stamps FechaModificado and
                    // idUsuarioModificado.
                    noRegistroOriginal = compra.NoRegistro;
                    sql = "UPDATE FichaCompra SET   Nombre = @Nombre"
                        + ", Apellido= @Apellido"
                        + ", DNI= @DNI"
                        + ", Pais = @Pais"
                        + ", Fecha = @Fecha"
                        + ", Descripcion = @Descripcion"
                        + ", FechaModificado = @FechaModificado"
                        + ", idUsuarioModificado = " + Configuracion.Instance().IdSystemUser
                        + ", Telefono=@Telefono"
                        + ", DescripcionJoyas=@DescripcionJoyas"
                        + ", IdTipoVia = '" + compra.IdTipoVia
                        + "', NombreVia = @NombreVia"
                        + ", Numero = " + compra.Numero
                        + ", Escalera = @Escalera"
                        + ", Piso = @Piso"
                        + ", Puerta = @Puerta"
                        + ", IdPais = " + compra.IdPais
                        + ", IdProvincia = " + compra.IdProvincia
                        + ", IdMunicipio = " + compra.IdMunicipio
                        + ", CodigoPostal = " + compra.CodigoPostal
                        + ", Domicilio=@Domicilio"
                        + ", email = @email"
                      + " WHERE Cod_Empresa =" + compra.Almacen
                      + " AND Periodo = " + compra.Periodo
                      + " AND NoRegistro = " + compra.NoRegistro;
                }


                // One parameter set serves both the INSERT and the UPDATE text, and null strings
                // are stored as empty strings.
                cmd = new SqlCommand(sql, sqlConn, trans);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@Nombre", compra.Nombre ?? "");
                cmd.Parameters.AddWithValue("@Apellido", compra.Apellidos ?? "");
                cmd.Parameters.AddWithValue("@DNI", compra.NIF ?? "");
                cmd.Parameters.AddWithValue("@Pais", compra.Pais ?? "");
                cmd.Parameters.AddWithValue("@Descripcion", compra.Descripcion ?? "");
                cmd.Parameters.AddWithValue("@Telefono", compra.Telefono ?? "");
                cmd.Parameters.AddWithValue("@Domicilio", compra.Domicilio ?? "");
                cmd.Parameters.AddWithValue("@DescripcionJoyas", compra.DescripcionJoyas ?? "");
                cmd.Parameters.AddWithValue("@NombreVia", compra.NombreVia ?? "");
                cmd.Parameters.AddWithValue("@Escalera", compra.Escalera ?? "");
                cmd.Parameters.AddWithValue("@Piso", compra.Piso ?? "");
                cmd.Parameters.AddWithValue("@Puerta", compra.Puerta ?? "");
                cmd.Parameters.AddWithValue("@email", compra.email ?? "");
                // Fecha comes from the item; FechaModificado takes the local clock at save time.
                cmd.Parameters.AddWithValue("@Fecha", compra.Fecha);
                cmd.Parameters.AddWithValue("@FechaModificado", DateTime.Now);
                cmd.ExecuteNonQuery();

                // Written back before the lines are saved, so the caller's item carries the number
                // used.
                compra.NoRegistro = noRegistroOriginal;
                /*Guardar materiales*/

                //Si es una ficha que ya ha sido guardada hay que borrar los materiales registrados e introducir los nuevos.
                cmd.CommandText = "DELETE FROM FichaCompraResumen WHERE Cod_Empresa=" + compra.Almacen
                                + " AND Periodo = " + compra.Periodo
                                + " AND NoRegistro = " + noRegistroOriginal;
                // For an update this removes the previous lines; for a new record it matches
                // nothing.
                cmd.ExecuteNonQuery();

                // The parameters are declared once and the command is prepared once, so only the
                // values change for each line.
                cmdMat = new SqlCommand(sql, sqlConn, trans);
                cmdMat.Parameters.Add("NoRegistro", SqlDbType.Int);
                cmdMat.Parameters.Add("Tipo", SqlDbType.Int);
                cmdMat.Parameters.Add("Linea", SqlDbType.Int);
                cmdMat.Parameters.Add("Precio", SqlDbType.Float);
                cmdMat.Parameters.Add("Peso", SqlDbType.Money);
                cmdMat.CommandText = "INSERT INTO FichaCompraResumen (Cod_Empresa,Periodo, NoRegistro, Tipo,Linea, Precio, Peso) VALUES (" + compra.Almacen + "," + compra.Periodo + ", @NoRegistro, @Tipo,@Linea, @Precio, @Peso)";
                cmdMat.CommandType = CommandType.Text;
                cmdMat.Prepare();


                int linea = 1;
                foreach (DataComprasItemMaterial mat in compra.ResumenMateriales)
                {
                    cmdMat.Parameters[0].Value = noRegistroOriginal;
                    cmdMat.Parameters[1].Value = mat.Tipo;
                    cmdMat.Parameters[2].Value = linea++;
                    cmdMat.Parameters[3].Value = mat.Precio;
                    cmdMat.Parameters[4].Value = mat.Peso;
                    cmdMat.ExecuteNonQuery();
                }

                // The record, the control row and the lines become visible together; any exception
                // above rolls all of them back.
                trans.Commit();


            }
            catch (Exception e)
            {
                // Rollback also undoes the control-table update, so a failed insert leaves no
                // number recorded there.
                trans.Rollback();
                throw e;
            }
            finally
            {
                cmd = null; cmdMat = null; dataParametros = null;
            }
            // For an update this is the number passed in; for an insert it is the newly assigned
            // one.
            return noRegistroOriginal;

        }

        /// <summary>
        /// Loads one record with its material lines by explicit store, period and number, or null
        /// when none matches.
        /// </summary>
        public DataComprasItem CargarX(int almacen, int periodo, int NoRegistro)
        {
            return GetFicha(almacen, periodo, NoRegistro);
        }
      
        public DataComprasItem CargarX(int NoRegistro)
        {
            // Same lookup, scoped to the store and period captured in the constructor.
            return GetFicha(almacenActual, periodoActual, NoRegistro);
        }
        /// <summary>
        /// The left joins add codes and names for street type, country, province and municipality,
        /// plus the store names from Parametros. A record whose ids have no match still loads, with
        /// those columns NULL. The province and municipality joins chain through the matched
        /// country and province, so a municipality name appears only when its country and province
        /// also match.
        /// </summary>
        public DataComprasItem GetFicha(int almacen, int vPeriodo, int NoRegistro)
        {
            // This WHERE text is also appended to the materials query in ExecuteCommandFicha, so
            // it may refer only to the alias f.
            string where = " WHERE f.Cod_Empresa = " + almacen + " AND f.Periodo = " + vPeriodo + " AND f.NoRegistro=" + NoRegistro;

            string sql = "SELECT f.Periodo, f.Cod_Empresa As Almacen, prm.Nombre_Emp AS NombreAlmacen, prm.Nombre_Corto AS AlmacenAbrev, f.NoRegistro, f.Nombre, f.Apellido As Apellidos, f.DNI AS NIF,f.Fecha, f.NoLote, f.Descripcion" +
                              ",  f.DescripcionJoyas" +
                              ", NoTicket, f.IdTipoVia, tv.Codigo AS CodigoTipoVia, f.NombreVia, Numero, Escalera, Piso, Puerta, f.IdPais, pa.ISOCodigo AS CodigoPais, pa.Nombre AS Pais, f.IdProvincia, pv.ISOCodigo As CodigoProvincia, pv.Nombre as Provincia " +
                              ", f.IdMunicipio, pm.ISOCodigo As CodigoMunicipio, pm.Nombre as Municipio, pm.CodigoModelo600 as CodigoMunicipioModelo600 " +
                              ", f.CodigoPostal, f.Telefono, f.email, f.Domicilio, f.Pais As PaisV0, f.Telefono, f.Domicilio" +
                              " FROM FichaCompra f LEFT JOIN Paises pa ON pa.Cod_Pais = f.IdPais" +
                                            " LEFT JOIN Paises_Provincias pv ON pv.Cod_Pais = pa.Cod_Pais And pv.Cod_Provincia = f.IdProvincia" +
                                            " LEFT JOIN Tipos_Vias tv ON tv.Id = f.IdTipoVia" +
                                            " LEFT JOIN Paises_Municipios pm ON pm.Cod_Pais = pv.Cod_Pais And pm.Cod_Provincia = pv.Cod_Provincia And pm.Cod_Municipio = f.IdMunicipio" +
                                            " LEFT JOIN Periodos p ON p.Cod_Almacen = f.Cod_Empresa AND p.Periodo=f.Periodo" +
                                               " LEFT JOIN Parametros prm ON prm.Cod_Empresa = f.Cod_Empresa";
            DataComprasItem[] fichas = ExecuteCommandFicha(sql, where);
            // When several rows match, the first element is returned.
            if (fichas == null || fichas.Length == 0)
                return null;
            else return fichas[0];
        }

        /// <summary>
        /// Archives a record and its lines to FichaCompra_Bajas and FichaCompraResumen_Bajas,
        /// deletes the originals and clears the ticket's link to the record, all in one
        /// transaction. Returns without doing anything when the record is not found.
        /// </summary>
        public void Eliminar(int almacen, int periodo, int noRegistro)
        {
            // Loaded first because its NoTicket is needed for the last step, after the record row
            // is gone.
            DataComprasItem fichaData = CargarX(almacen, periodo, noRegistro);
            if (fichaData == null) return;
            SqlTransaction trans = Configuracion.Instance().Conexion.BeginTransaction();
            try
            {
            /*AÑADIR A FICHACOMPRA_BAJAS*/
            SqlCommand cmdBajas = new SqlCommand("INSERT INTO FichaCompra_Bajas (Cod_Empresa, NoRegistro,Nombre,Apellido,DNI,Fecha, Pais, Descripcion, NoLote, idUsuarioCreado,idUsuarioModificado,FechaModificado, Telefono, Tag, NoTicket, Domicilio, Periodo, FechaUltImpresion,DescripcionJoyas,IdUsuarioBaja) SELECT Cod_Empresa, NoRegistro,Nombre,Apellido,DNI,Fecha, Pais, Descripcion, NoLote, idUsuarioCreado,idUsuarioModificado,FechaModificado, Telefono, Tag, NoTicket, Domicilio, Periodo, FechaUltImpresion,DescripcionJoyas," + Configuracion.Instance().IdSystemUser.ToString() + " FROM FichaCompra WHERE Cod_Empresa=" + almacen + " AND Periodo = " + periodo + " AND NoRegistro=" + noRegistro, Configuracion.Instance().Conexion, trans);
            // The copy takes the listed columns only and adds the current system user as
            // IdUsuarioBaja.
            cmdBajas.ExecuteNonQuery();
            // @@IDENTITY gives the last identity value generated in this session. That value
            // becomes the Id tying the archived lines to the archived record.
            cmdBajas.CommandText = "SELECT @@IDENTITY";
            Int32 idNewReg = Int32.Parse(cmdBajas.ExecuteScalar().ToString());

            /*Añadir a FichaCompraResumen_Bajas */
            cmdBajas.CommandText = "INSERT INTO FichaCompraResumen_Bajas (Id, Cod_Empresa, NoRegistro,Tipo, Linea,Peso, Precio, Periodo) SELECT " + idNewReg + ",Cod_Empresa, NoRegistro,Tipo, Linea,Peso, Precio, Periodo FROM FichaCompraResumen WHERE Cod_Empresa=" + almacen + " AND Periodo = " + periodo + " AND NoRegistro=" + noRegistro;
            // Lines are copied before the delete below, each stamped with the archived record's
            // Id.
            cmdBajas.ExecuteNonQuery();

            /*ELIMINAR FICHACOMPRARESUMEN*/
            cmdBajas = new SqlCommand("DELETE FROM FichaCompraResumen WHERE Cod_Empresa=" + almacen + " AND Periodo = " + periodo + " AND NoRegistro=" + noRegistro, Configuracion.Instance().Conexion, trans);
            // Lines are deleted before the record row itself.
            cmdBajas.ExecuteNonQuery();

            /*ELIMINAR FICHACOMPRA*/
            cmdBajas = new SqlCommand("DELETE FROM FichaCompra WHERE Cod_Empresa=" + almacen + " AND Periodo = " + periodo + " AND NoRegistro=" + noRegistro, Configuracion.Instance().Conexion, trans);
            cmdBajas.ExecuteNonQuery();

            /*ACTUALIZAR NoFicha, PeriodoFicha en tickets*/
            cmdBajas.CommandText = "UPDATE tickets SET NoFicha=0,PeriodoFicha =0 WHERE cod_Almacen = " + almacen + " AND codigo = " + fichaData.NoTicket;
            // Sets NoFicha and PeriodoFicha to 0 on the ticket with the record's NoTicket in the
            // same store, so the ticket no longer points at the record.
            cmdBajas.ExecuteNonQuery();

            trans.Commit();
            cmdBajas = null;
            }
            catch
            {
                // Any failing step undoes the archive copies and the deletes together, and the
                // exception is rethrown with its stack.
                trans.Rollback();
                throw;
            }
        }
        /// <summary>
        /// Returns a DataSet with one table, Resultado, for listing records. A non-empty noRegistro
        /// is the only filter applied, and store, period and the other arguments are then ignored.
        /// Otherwise each non-empty or non-zero argument adds an AND condition. With totalizar, a
        /// summary row holding the sum of ticket totals over the same filter is added.
        /// </summary>
        public DataSet Buscar(string noRegistro, string nombre, string DNI, string fechaIni, string fechaFin, string noLote, int periodo, int cod_Almacen , bool totalizar)
        {
            // NoRegistro, NoTicket and Agente are converted to VARCHAR so that the summary row of
            // the UNION can place '' in those columns.
            string selectCommand = "SELECT f.Cod_Empresa As Cod_Almacen, f.Periodo, p.Descripcion AS DesPeriodo, CONVERT(VARCHAR,f.NoRegistro) AS NoRegistro, " +
                                 " f.Nombre+' '+f.Apellido AS Nombre, f.DNI,f.Fecha, f.Pais, f.Descripcion, f.NoLote ," +
                                 "ISNULL(u1.Nombre,'') as UsuarioAlta,ISNULL(u2.Nombre,'') as UsuarioMod,FechaModificado AS FechaMod, FechaUltImpresion, " +
                                 "prm.Nombre_Emp AS Tienda, prm.Nombre_Corto AS Tienda_Nombre_Corto , f.Telefono, f.Domicilio, CONVERT(VARCHAR,f.NoTicket) AS NoTicket, ISNULL(t.Total,0) As Total, CONVERT(VARCHAR,ISNULL(t.Agente,'')) AS Agente, ISNULL(a.Nombre,'') AS Desc_Agente," +
                                 "DescripcionJoyas";
            // Each record is joined to its ticket by store and NoTicket for Total and Agente, and
            // the agent name comes from an Agentes table in another database. A record with no
            // matching ticket shows Total 0.
            string joins = " FROM FichaCompra f LEFT JOIN Periodos p ON p.Cod_Almacen = f.Cod_Empresa AND p.Periodo=f.Periodo " +
                           " LEFT JOIN Usuarios u1 ON u1.Id = f.idUsuarioCreado LEFT JOIN Usuarios u2 ON u2.Id = f.idUsuarioModificado LEFT JOIN Parametros prm ON prm.Cod_Empresa = f.Cod_Empresa " +
                           " LEFT JOIN Tickets t ON t.Cod_Almacen = f.Cod_Empresa AND t.Codigo = f.NoTicket " +
                           " LEFT JOIN LorroVio.dbo.Agentes a ON a.Codigo = t.Agente";
            // WHERE 1=1 lets every filter below start with AND.
            string where = " WHERE 1=1";
            List<SqlParameter> parametros = new List<SqlParameter>();

            if (noRegistro != "")
            {
                where = where + " AND f.NoRegistro = @NoRegistro";
                parametros.Add(new SqlParameter("@NoRegistro", noRegistro));
            }
            else
            {
                if (cod_Almacen != 0)
                    where = where + " AND f.Cod_Empresa = " + cod_Almacen;

                // Matches the text anywhere in the first name or surname. A null nombre passes
                // this test and is sent as "", whose pattern matches any non-NULL name.
                if (nombre != "")
                {
                    where = where + " AND (f.Nombre Like '%' + @Nombre + '%' OR f.Apellido Like '%' + @Nombre + '%')";
                    parametros.Add(new SqlParameter("@Nombre", nombre ?? ""));
                }
                if (DNI != "")
                {
                    where = where + " AND f.DNI Like '%' + @DNI + '%'";
                    parametros.Add(new SqlParameter("@DNI", DNI ?? ""));
                }
                // The date filter applies when the trimmed start text differs from "/  /", so
                // fechaIni must not be null. A blank end text takes the start value, which gives a
                // one-day range.
                if (fechaIni.Trim() != "/  /")
                {
                    if (fechaFin.Trim() == "/  /")
                        fechaFin = fechaIni;
                    where = where + " AND f.fecha BETWEEN @FechaIni AND @FechaFin + ' 23:59:59'";
                    parametros.Add(new SqlParameter("@FechaIni", fechaIni));
                    parametros.Add(new SqlParameter("@FechaFin", fechaFin));
                }
                if (noLote != "")
                {
                    where = where + " AND f.NoLote = @NoLote";
                    parametros.Add(new SqlParameter("@NoLote", noLote));
                }
                if (periodo != 0)
                    where = where + " AND f.Periodo = " + periodo;
            }
            selectCommand = selectCommand + joins + where;

            // The summary row uses Cod_Almacen 999 and Periodo 0 and sums ticket totals with the
            // same joins and WHERE. UNION also drops exact duplicate detail rows.
            if (totalizar)
            {
                selectCommand = selectCommand +
                    " UNION SELECT 999 As Cod_Almacen, 0,'' AS DesPeriodo, '' AS NoRegistro, '' AS Nombre, '','' AS Fecha, '' AS Pais, '' AS Descripcion, 0,'' AS UsuarioAlta,'' AS UsuarioMod, '' AS FechaMod, '', '' AS Tienda, '' AS Tienda_Nombre_Corto , '' AS Telefono, '' AS Domicilio, '' AS NoTicket, SUM(ISNULL(t.Total,0)) As Total, '' AS  Agente, '' AS  Desc_Agente, '' AS DescripcionJoyas"
                    + joins + where;
            }
            // The ORDER BY applies to the whole UNION.
            selectCommand += " ORDER BY Periodo DESC, NoLote Desc, NoRegistro DESC";
            SqlDataAdapter SqlDA = new SqlDataAdapter(selectCommand, Configuracion.Instance().Conexion);
            // The parameter names repeat in both halves of the UNION, so one set of parameter
            // objects binds both.
            SqlDA.SelectCommand.Parameters.AddRange(parametros.ToArray());
            DataSet dsResult = new DataSet();
            SqlDA.Fill(dsResult, "Resultado");
            return dsResult;
        }

        /// <summary>
        /// Same filter rules as Buscar, applied to FichaCompra_Bajas, with FechaBaja added to the
        /// columns and no totals row. Store and period filters apply only when noRegistro is empty.
        /// </summary>
        public DataSet BuscarBajas(string noRegistro, string nombre, string DNI, string fechaIni, string fechaFin, string noLote, int periodo, int cod_Almacen)
        {
            string selectCommand = "SELECT f.Cod_Empresa As Cod_Almacen, f.Periodo,p.Descripcion as DesPeriodo, f.NoRegistro, " +
                                "f.Nombre+' '+f.Apellido AS Nombre, f.DNI,f.Fecha, f.Pais, f.Descripcion, f.NoLote ," +
                                "ISNULL(u1.Nombre,'') as UsuarioAlta, ISNULL(u2.Nombre,'') as UsuarioMod,FechaModificado AS FechaMod, FechaUltImpresion, FechaBaja, t.Nombre_Emp AS Tienda,f.DescripcionJoyas" +
                                " FROM FichaCompra_Bajas f LEFT JOIN Periodos p ON p.Cod_Almacen = f.Cod_Empresa AND p.Periodo=f.Periodo" +
                                " LEFT JOIN Usuarios u1 ON u1.Id = f.idUsuarioCreado LEFT JOIN Usuarios u2 ON u2.Id = f.idUsuarioModificado LEFT JOIN Usuarios u3 ON u3.Id = f.idUsuarioBaja LEFT JOIN Parametros t ON t.Cod_Empresa = f.Cod_Empresa WHERE 1=1";
            // Unlike in Buscar, WHERE 1=1 is already part of selectCommand, so the filters here
            // only append AND clauses.
            string where = "";
            List<SqlParameter> parametros = new List<SqlParameter>();
            if (noRegistro != "")
            {
                where = " AND f.NoRegistro = @NoRegistro";
                parametros.Add(new SqlParameter("@NoRegistro", noRegistro));
            }
            else
            {
                if (nombre != "")
                {
                    where = where + " AND (f.Nombre Like '%' + @Nombre + '%' OR f.Apellido Like '%' + @Nombre + '%')";
                    parametros.Add(new SqlParameter("@Nombre", nombre ?? ""));
                }
                if (DNI != "")
                {
                    where = where + " AND f.DNI Like '%' + @DNI + '%'";
                    parametros.Add(new SqlParameter("@DNI", DNI ?? ""));
                }
                if (fechaIni.Trim() != "/  /")
                {
                    if (fechaFin.Trim() == "/  /")
                        fechaFin = fechaIni;
                    where = where + " AND f.fecha BETWEEN @FechaIni AND @FechaFin + ' 23:59:59'";
                    parametros.Add(new SqlParameter("@FechaIni", fechaIni));
                    parametros.Add(new SqlParameter("@FechaFin", fechaFin));
                }
                if (noLote != "")
                {
                    where = where + " AND f.NoLote = @NoLote";
                    parametros.Add(new SqlParameter("@NoLote", noLote));
                }
                if (periodo != 0)
                    where = where + " AND f.Periodo = " + periodo;
                if (cod_Almacen != 0)
                    where = where + " AND f.Cod_Empresa = " + cod_Almacen;
            }
            selectCommand = selectCommand + where + " ORDER BY f.Periodo DESC, f.NoLote Desc, NoRegistro DESC";
            SqlDataAdapter SqlDA = new SqlDataAdapter(selectCommand, Configuracion.Instance().Conexion);
            SqlDA.SelectCommand.Parameters.AddRange(parametros.ToArray());
            DataSet dsResult = new DataSet();
            SqlDA.Fill(dsResult, "Resultado");
            return dsResult;
        }

        /// <summary>
        /// Overload for use outside a transaction.
        /// </summary>
        public int getUltimoNoRegistro()
        {
            return getUltimoNoRegistro(null);
        }
        /// <summary>
        /// Returns the highest record number for the captured store and period. When there is none,
        /// it returns Parametros.NoRegInicial minus one, so that adding one gives the initial
        /// number. Returns 0 when neither yields a value, which makes the next number 1.
        /// </summary>
        public int getUltimoNoRegistro(SqlTransaction trans)
        {
            int noRegistro = 0;
            // ISNULL turns a period with no records into 0, the value the check below looks for.
            string sql = "SELECT ISNULL(Max(noRegistro),0) FROM FichaCompra WHERE Cod_Empresa = " + almacenActual + " AND Periodo = " + periodoActual;
            SqlCommand miCommand = new SqlCommand(sql, Configuracion.Instance().Conexion, trans);
            miCommand.CommandType = CommandType.Text;
            SqlDataReader myReader = null;

            try
            {
                myReader = miCommand.ExecuteReader();
            }
            catch (Exception e)
            {
                if (myReader != null)
                    myReader.Close();
                myReader = null;
                throw e;
            }


            if (myReader.Read() && myReader[0] != null && myReader[0].ToString() != "0")
            {
                noRegistro = int.Parse(myReader[0].ToString());
            }
            myReader.Close();
            myReader = null;

            // Example: no records and NoRegInicial 500 give 499; a NoRegInicial of NULL or 0 gives
            // 0.
            if (noRegistro == 0)
            {
                // Reuses the command, and so the caller's transaction, for the fallback query.
                miCommand.CommandText = "SELECT isNUll(NoRegInicial,0) FROM Parametros WHERE Cod_Empresa =" + almacenActual;
                myReader = miCommand.ExecuteReader();

                if (myReader.Read() && myReader[0] != null && myReader[0].ToString() != "0")
                {
                    noRegistro = int.Parse(myReader[0].ToString()) - 1;

                }
                else
                {
                    noRegistro = 0;
                }
                myReader.Close();
                myReader = null;
            }
            miCommand = null;
            return noRegistro;
        }
        /// <summary>
        /// Overload for use outside a transaction.
        /// </summary>
        public int getMinNoRegistroLibre()
        {
            return getMinNoRegistroLibre(null);
        }

        /// <summary>
        /// Finds the lowest unused number after the last record of the previous lot (noLoteActual
        /// minus one) in the captured store and period. Returns 0 when there is no gap.
        /// </summary>
        public int getMinNoRegistroLibre(SqlTransaction trans)
        {
            int noRegSiguiente = 0;
            int noRegistroActual = 0;
            int ret = 0;
            // Lists numbers from the previous lot's highest number upward, so that number is the
            // first row and a gap right after it is found. With no previous-lot record the
            // subquery gives 0, and the scan starts at the lowest number in the period.
            string sql = "SELECT NoRegistro FROM FichaCompra WHERE Cod_Empresa = " + almacenActual
                    + " AND Periodo = " + periodoActual
                    + "  AND NoRegistro>=(SELECT ISNULL(MAX(NoRegistro),0) FROM FichaCompra WHERE Cod_Empresa = " + almacenActual
                    + " AND Periodo = " + periodoActual + " AND NoLote=" + (noLoteActual - 1) + ") ORDER BY NoRegistro";
            SqlCommand miCommand = new SqlCommand(sql, Configuracion.Instance().Conexion, trans);
            miCommand.CommandType = CommandType.Text;
            SqlDataReader myReader = null;

            try
            {
                myReader = miCommand.ExecuteReader();
                // Walks consecutive rows and stops at the first pair that does not differ by
                // exactly one. Example: 40, 41, 43 returns 42, while 40, 41, 42 or a single row
                // returns 0. A repeated number, as in 40, 40, also stops the walk and returns 41.
                if (myReader.Read())
                {
                    noRegistroActual = Int32.Parse(myReader[0].ToString());
                    while (myReader.Read())
                    {
                        noRegSiguiente = Int32.Parse(myReader[0].ToString());
                        if (noRegSiguiente - 1 != noRegistroActual)
                        {
                            ret = noRegistroActual + 1;
                            break;
                        }
                        noRegistroActual = noRegSiguiente;

                    }

                }
            }
            catch (Exception e)
            {

                throw e;
            }
            finally
            {
                // Closes the reader whether the walk ended early or ran to the last row.
                if (myReader != null && !myReader.IsClosed)
                    myReader.Close();
                myReader = null;
            }
            return ret;

        }

        /// <summary>
        /// Returns {lowest, highest} record numbers of the captured lot in the captured store and
        /// period, or null when the lot has no records. Example: a lot holding 41 to 45 gives {41,
        /// 45}.
        /// </summary>
        public int[] getRangoFichasAbiertas()
        {

            string sql = "SELECT ISNUll(Min(NoRegistro),0),ISNUll(Max(NoRegistro),0) FROM FichaCompra WHERE Cod_Empresa = " + almacenActual 
                        + " AND Periodo = " + periodoActual 
                        + "  AND NoLote=" + noLoteActual;
            SqlCommand miCommand = new SqlCommand(sql, Configuracion.Instance().Conexion);
            miCommand.CommandType = CommandType.Text;
            SqlDataReader myReader = null;

            try
            {
                myReader = miCommand.ExecuteReader();
                // ISNULL turns the MAX of an empty lot into 0, which serves as the empty-lot
                // signal.
                if (myReader.Read() && myReader[1] != null && myReader[1].ToString() != "0")
                {
                    return new int[] { int.Parse(myReader[0].ToString()), int.Parse(myReader[1].ToString()) };                   
                }
                
            }

            catch (Exception e)
            {

                throw e;
            }

            finally
            {
                if (myReader != null)
                {
                    myReader.Close();
                    myReader = null;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the record numbers of the current lot, read from DataControlLote at call time.
        /// An empty lot gives an empty array, not null.
        /// </summary>
        public int[] getFichasAbiertas()
        {

            string sql = "SELECT NoRegistro FROM FichaCompra WHERE Cod_Empresa = " + almacenActual + " AND Periodo = " + periodoActual + "  AND NoLote=" + DataControlLote.Instance().NoLoteActual;
            SqlCommand miCommand = new SqlCommand(sql, Configuracion.Instance().Conexion);
            miCommand.CommandType = CommandType.Text;
            SqlDataReader myReader = null;

            try
            {
                string aReturn = "";
                myReader = miCommand.ExecuteReader();
                if (myReader.Read())
                {
                    aReturn = myReader[0].ToString();
                    while (myReader.Read())
                        aReturn = aReturn + "," + myReader[0].ToString();
                }

                // Splitting the comma-joined text with RemoveEmptyEntries turns "" into an empty
                // array.
                return Array.ConvertAll(aReturn.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries), element => int.Parse(element));
            }

            catch (Exception e)
            {

                throw e;
            }

            finally
            {
                if (myReader != null)
                {
                    myReader.Close();
                    myReader = null;
                }
            }
        }


        /// <summary>
        /// Returns the ticket numbers of the current lot's records. A NULL NoTicket reads as "",
        /// and the split drops that empty entry, so the array can be shorter than the lot.
        /// </summary>
        public int[] getNoTicketFichasAbiertas()
        {

            string sql = "SELECT NoTicket FROM FichaCompra WHERE Cod_Empresa = " + almacenActual + " AND Periodo = " + periodoActual + "  AND NoLote=" + DataControlLote.Instance().NoLoteActual;
            SqlCommand miCommand = new SqlCommand(sql, Configuracion.Instance().Conexion);
            miCommand.CommandType = CommandType.Text;
            SqlDataReader myReader = null;

            try
            {
                string aReturn = "";
                myReader = miCommand.ExecuteReader();
                if (myReader.Read())
                {
                    aReturn = myReader[0].ToString();
                    while (myReader.Read())
                        aReturn = aReturn + "," + myReader[0].ToString();
                }

                return Array.ConvertAll(aReturn.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries), element => int.Parse(element));
            }

            catch (Exception e)
            {

                throw e;
            }
            finally
            {
                if (myReader != null)
                {
                    myReader.Close();
                    myReader = null;
                }
            }
        }

        /// <summary>
        /// Returns the numbers of current-lot records modified after their last print, or null when
        /// there are none. A record with a NULL FechaModificado or FechaUltImpresion fails the
        /// comparison and is not listed.
        /// </summary>
        public int[] getFichasXImprimir()
        {

            string sql = "SELECT NoRegistro FROM FichaCompra WHERE Cod_Empresa = " + almacenActual + " AND Periodo = " + periodoActual + "  AND NoLote=" + DataControlLote.Instance().NoLoteActual + " AND FechaModificado > FechaUltImpresion";
            SqlCommand miCommand = new SqlCommand(sql, Configuracion.Instance().Conexion);
            miCommand.CommandType = CommandType.Text;
            SqlDataReader myReader = null;
            DataSet dsResult = new DataSet();
            SqlDataAdapter SqlDA = new SqlDataAdapter(miCommand);
            try
            {
                int[] aReturn = null;
                SqlDA.Fill(dsResult);
                if (dsResult.Tables[0].Rows.Count > 0)
                {
                    aReturn = new int[dsResult.Tables[0].Rows.Count];
                    int contador = 0;
                    foreach (DataRow row in dsResult.Tables[0].Rows)
                        aReturn[contador++] = Int32.Parse(row[0].ToString());

                }
                dsResult = null;
                SqlDA = null;
                return aReturn;
            }

            catch (Exception e)
            {

                throw e;
            }

            finally
            {

                if (myReader != null)
                {
                    myReader.Close();
                    myReader = null;
                }
            }
        }

        /// <summary>
        /// True when the number exists in the captured store and period and also in the current
        /// lot, so a record in another lot gives false. ExecuteScalar returns null when no row
        /// matches.
        /// </summary>
        public bool Existe(int noRegistro)
        {
            string sql = "SELECT NoRegistro FROM FichaCompra WHERE Cod_Empresa = " + almacenActual + " AND Periodo = " + periodoActual + "  AND NoLote=" + DataControlLote.Instance().NoLoteActual
                    + " AND NoRegistro=" + noRegistro;
            SqlCommand miCommand = new SqlCommand(sql, Configuracion.Instance().Conexion);
            return (miCommand.ExecuteScalar() != null);
        }


        /// <summary>
        /// Loads records with their lines for one store, across all periods, whose Fecha falls in
        /// the day range. Null dates are sent as "", and the end date is extended to 23:59:59.
        /// </summary>
        public DataComprasItem[] getFichasxFecha(int cod_Almacen, string fechaIni, string fechaFin)
        {
            string sql = "SELECT f.Periodo, f.Cod_Empresa As Almacen, prm.Nombre_Emp AS NombreAlmacen, prm.Nombre_Corto AS AlmacenAbrev, f.NoRegistro, f.Nombre, f.Apellido As Apellidos, f.DNI AS NIF,f.Fecha, f.NoLote, f.Descripcion" +
                              ", f.DescripcionJoyas" +
                              ", NoTicket, f.IdTipoVia, tv.Codigo AS CodigoTipoVia, f.NombreVia, Numero, Escalera, Piso, Puerta, f.IdPais, pa.ISOCodigo AS CodigoPais, pa.Nombre AS Pais, f.IdProvincia, pv.ISOCodigo As CodigoProvincia, pv.Nombre as Provincia " +
                              ", f.IdMunicipio, pm.ISOCodigo As CodigoMunicipio, pm.Nombre as Municipio, pm.CodigoModelo600 AS CodigoMunicipioModelo600" +
                              ", f.CodigoPostal, f.Telefono, f.email, f.Domicilio, f.Pais As PaisV0, f.Telefono, f.Domicilio" +
                              " FROM FichaCompra f LEFT JOIN Paises pa ON pa.Cod_Pais = f.IdPais" +
                                            " LEFT JOIN Paises_Provincias pv ON pv.Cod_Pais = pa.Cod_Pais And pv.Cod_Provincia = f.IdProvincia" +
                                            " LEFT JOIN Tipos_Vias tv ON tv.Id = f.IdTipoVia" +
                                            " LEFT JOIN Paises_Municipios pm ON pm.Cod_Pais = pv.Cod_Pais And pm.Cod_Provincia = pv.Cod_Provincia And pm.Cod_Municipio = f.IdMunicipio" +
                                            " LEFT JOIN Periodos p ON p.Cod_Almacen = f.Cod_Empresa AND p.Periodo = f.Periodo" +
                                            " LEFT JOIN Parametros prm ON prm.Cod_Empresa = f.Cod_Empresa";
            string where = " WHERE f.Cod_Empresa = " + cod_Almacen + " AND f.fecha BETWEEN @FechaIni AND @FechaFin + ' 23:59:59'";
            return ExecuteCommandFicha(sql, where, new SqlParameter("@FechaIni", fechaIni ?? ""), new SqlParameter("@FechaFin", fechaFin ?? ""));
        }

        /// <summary>
        /// Loads records whose DNI matches exactly, across all stores and periods, newest first.
        /// </summary>
        public DataComprasItem[] getFichasxDNI(string NIF)
        {
            string sql = "SELECT f.Periodo, f.Cod_Empresa As Almacen, prm.Nombre_Emp AS NombreAlmacen, prm.Nombre_Corto AS AlmacenAbrev, f.NoRegistro, f.Nombre, f.Apellido As Apellidos, f.DNI AS NIF,f.Fecha, f.NoLote, f.Descripcion" +
                             ", f.DescripcionJoyas" +
                              ", NoTicket, f.IdTipoVia, tv.Codigo AS CodigoTipoVia, f.NombreVia, Numero, Escalera, Piso, Puerta, f.IdPais, pa.ISOCodigo AS CodigoPais, pa.Nombre AS Pais, f.IdProvincia, pv.ISOCodigo As CodigoProvincia, pv.Nombre as Provincia " +
                              ", f.IdMunicipio, pm.ISOCodigo As CodigoMunicipio, pm.Nombre as Municipio, pm.CodigoModelo600 AS CodigoMunicipioModelo600" +
                              ", f.CodigoPostal, f.Telefono, f.email, f.Domicilio, f.Pais As PaisV0, f.Telefono, f.Domicilio" +
                              " FROM FichaCompra f LEFT JOIN Paises pa ON pa.Cod_Pais = f.IdPais" +
                                            " LEFT JOIN Paises_Provincias pv ON pv.Cod_Pais = pa.Cod_Pais And pv.Cod_Provincia = f.IdProvincia" +
                                            " LEFT JOIN Tipos_Vias tv ON tv.Id = f.IdTipoVia" +
                                            " LEFT JOIN Paises_Municipios pm ON pm.Cod_Pais = pv.Cod_Pais And pm.Cod_Provincia = pv.Cod_Provincia And pm.Cod_Municipio = f.IdMunicipio" +
                                            " LEFT JOIN Periodos p ON p.Cod_Almacen = f.Cod_Empresa AND p.Periodo = f.Periodo" +
                                            " LEFT JOIN Parametros prm ON prm.Cod_Empresa = f.Cod_Empresa";
            // The ORDER BY travels inside the WHERE text, so ExecuteCommandFicha also appends it
            // to the materials query, where f.Fecha is available through that query's join.
            string where = " WHERE f.DNI = @NIF ORDER BY f.Fecha Desc";
            return ExecuteCommandFicha(sql, where, new SqlParameter("@NIF", NIF ?? ""));
        }

        /// <summary>
        /// Fills FichaCompra from sql plus where, then reruns the same adapter and parameters with
        /// the materials query and the same where to fill Materiales. Because the materials query
        /// joins FichaCompra as f, the filter written for the records selects exactly the lines of
        /// the loaded records. A DataRelation on Periodo, Almacen and NoRegistro then links each
        /// record to its lines.
        /// </summary>
        DataComprasItem[] ExecuteCommandFicha(string sql, string where, params SqlParameter[] parametros)
        {
            SqlDataAdapter SqlDA = new SqlDataAdapter(sql + where, Configuracion.Instance().Conexion);
            // The parameters stay on SelectCommand when its text changes below, so the same named
            // values bind in both queries.
            SqlDA.SelectCommand.Parameters.AddRange(parametros);
            DataSet dsResult = new DataSet();
            SqlDA.Fill(dsResult, "FichaCompra");
            SqlDA.SelectCommand.CommandText = "SELECT fr.Periodo, fr.Cod_Empresa AS Almacen, fr.NoRegistro, fr.Tipo, m.Descripcion, fr.Linea, fr.Peso, fr.Precio " +
                                                " FROM FichaCompraResumen fr" +
                                                " INNER JOIN FichaCompra f On fr.Cod_Empresa = f.Cod_Empresa AND fr.periodo = f.Periodo AND fr.NoRegistro = f.NoRegistro"
                                                + " LEFT JOIN TiposMaterial m ON m.Codigo = fr.Tipo" + where;

            SqlDA.Fill(dsResult, "Materiales");
            DataColumn[] parentColumns = new DataColumn[]{dsResult.Tables["FichaCompra"].Columns["Periodo"],
                                    dsResult.Tables["FichaCompra"].Columns["Almacen"], dsResult.Tables["FichaCompra"].Columns["NoRegistro"]};

            DataColumn[] childColumns = new DataColumn[]{dsResult.Tables["Materiales"].Columns["Periodo"],
                                    dsResult.Tables["Materiales"].Columns["Almacen"],dsResult.Tables["Materiales"].Columns["NoRegistro"]};

            // Adding the relation also creates constraints, which throw if the three parent
            // columns repeat among the loaded records or if a line has no loaded parent.
            DataRelation relation = new DataRelation("FichaMateriales", parentColumns, childColumns);
            dsResult.Relations.Add(relation);
            return DataSetToArray(dsResult);

        }

        /// <summary>
        /// Maps each FichaCompra row to a DataComprasItem, with its lines taken from Relations[0],
        /// the relation added in ExecuteCommandFicha.
        /// </summary>
        DataComprasItem[] DataSetToArray(DataSet ds)
        {
            System.Collections.Generic.List<DataComprasItem> compras = new System.Collections.Generic.List<DataComprasItem>();
            foreach (DataRow row in ds.Tables["FichaCompra"].Rows)
            {
                // Periodo, Almacen, NoRegistro, Fecha, NoLote and NoTicket are parsed without a
                // NULL check and throw if NULL, while nullable ids, Numero and CodigoPostal become
                // 0. A NULL text column arrives as DBNull.Value rather than null, so its ToString
                // yields "".
                compras.Add(new DataComprasItem
                           {
                               Periodo = int.Parse(row["Periodo"].ToString()),
                               Almacen = int.Parse(row["Almacen"].ToString()),
                               NombreAlmacen = row["NombreAlmacen"].ToString(),
                               AlmacenAbrev = row["AlmacenAbrev"].ToString(),
                               NoRegistro = int.Parse(row["NoRegistro"].ToString()),
                               Nombre = row["Nombre"].ToString(),
                               Apellidos = row["Apellidos"].ToString(),
                               NIF = row["NIF"].ToString(),
                               Fecha = DateTime.Parse(row["Fecha"].ToString()),
                               NoLote = int.Parse(row["NoLote"].ToString()),
                               Descripcion = row["Descripcion"].ToString(),
                               DescripcionJoyas = row["DescripcionJoyas"].ToString(),
                               NoTicket = int.Parse(row["NoTicket"].ToString()),
                               IdTipoVia = (Convert.IsDBNull(row["IdTipoVia"])) ? 0 : int.Parse(row["IdTipoVia"].ToString()),
                               TipoVia = (row["CodigoTipoVia"] != null) ? row["CodigoTipoVia"].ToString() : "",
                               NombreVia = (row["NombreVia"] != null) ? row["NombreVia"].ToString() : "",
                               Numero = (Convert.IsDBNull(row["Numero"])) ? 0 : int.Parse(row["Numero"].ToString()),
                               Escalera = (row["Escalera"] != null) ? row["Escalera"].ToString() : "",
                               Piso = (row["Piso"] != null) ? row["Piso"].ToString() : "",
                               Puerta = (row["Puerta"] != null) ? row["Puerta"].ToString() : "",
                               IdPais = (Convert.IsDBNull(row["IdPais"])) ? 0 : int.Parse(row["IdPais"].ToString()),
                               CodigoPais = (row["CodigoPais"] != null) ? row["CodigoPais"].ToString() : "",
                               Pais = row["Pais"].ToString(),
                               IdProvincia = (Convert.IsDBNull(row["IdProvincia"])) ? 0 : int.Parse(row["IdProvincia"].ToString()),
                               CodigoProvincia = (row["CodigoProvincia"] != null) ? row["CodigoProvincia"].ToString() : "",
                               Provincia = (row["Provincia"] != null) ? row["Provincia"].ToString() : "",
                               IdMunicipio = (Convert.IsDBNull(row["IdMunicipio"])) ? 0 : int.Parse(row["IdMunicipio"].ToString()),
                               CodigoMunicipio = (row["CodigoMunicipio"] != null) ? row["CodigoMunicipio"].ToString() : "",
                               Municipio = (row["Municipio"] != null) ? row["Municipio"].ToString() : "",
                               CodigoMunicipioModelo600 = (row["CodigoMunicipioModelo600"] != null) ? row["CodigoMunicipioModelo600"].ToString() : "",
                               CodigoPostal = (Convert.IsDBNull(row["CodigoPostal"])) ? 0 : int.Parse(row["CodigoPostal"].ToString()),
                               Telefono = (row["Telefono"] != null) ? row["Telefono"].ToString() : "",
                               email = (row["email"] != null) ? row["email"].ToString() : "",
                               Domicilio = (row["Domicilio"] != null) ? row["Domicilio"].ToString() : "",
                               ResumenMateriales = row.GetChildRows(ds.Relations[0]).Select(r => new DataComprasItemMaterial
                                                   {
                                                       Tipo = int.Parse(r["Tipo"].ToString()),
                                                       Nombre = r["Descripcion"].ToString(),
                                                       Peso = decimal.Parse(r["Peso"].ToString()),
                                                       Precio = decimal.Parse(r["Precio"].ToString()),
                                                   }).ToArray()
                           });
            }
            return compras.ToArray();
        }
    }
}
