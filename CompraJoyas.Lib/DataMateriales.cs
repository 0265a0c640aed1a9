/*
 * Keeps the TiposMaterial rows as a cached list of Material objects, finds entries in it by
 * quick-access key or by code, and writes the whole list back in one transaction. Materiales loads
 * the list on first read through the shared connection from Configuracion and keeps it until it is
 * set again. Buscar, BuscarxCodigo and Salvar all work on that same list, so changes made to its
 * items reach the table only when Salvar runs. CheckFicha is a separate query against
 * FichaCompraResumen.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;

namespace CompraJoyas
{
	public class DataMateriales
	{
        /// <summary>
        /// Search keys reach the predicate methods through these fields because List.Find hands a
        /// predicate only the material; each search overwrites the previous key.
        /// </summary>
        string valorBuscar;
        int valorBuscarCod;
        List<Material> materiales;

		public DataMateriales()
		{
			
		}
        public List<Material> Materiales
        {
            get
            {
                // The query runs only while the cache is null; assigning null through the setter
                // makes the next read query the table again.
                if (materiales == null)
                {
                    materiales = new List<Material>();

                    // Rows come back in Orden order, so the list keeps the sequence that Salvar
                    // later writes back.
                    SqlCommand cmd = new SqlCommand("SELECT * FROM TiposMaterial ORDER BY Orden", Configuracion.Instance().Conexion);
                    cmd.CommandType = CommandType.Text;
                    SqlDataReader Reader = cmd.ExecuteReader();

                    try
                    {
                    while (Reader.Read())
                    {
                        // Each column goes through ToString and Parse, so a NULL numeric or bit
                        // value makes the parse throw. Because the list is assigned before the
                        // loop, later reads would then return only the rows added so far.
                        // AccesoRapido is upper-cased here so Buscar can compare exactly.
                        materiales.Add(new Material(int.Parse(Reader["Orden"].ToString()), Reader["Descripcion"].ToString(), int.Parse(Reader["Codigo"].ToString()), decimal.Parse(Reader["Precio"].ToString()), Reader["AccesoRapido"].ToString().ToUpper(), int.Parse(Reader["Tisa_CodArticulo"].ToString()), bool.Parse(Reader["IgnorarEnFicha"].ToString()), int.Parse(Reader["Clasificacion"].ToString())));
                    }
                    }
                    finally
                    {
                    Reader.Close();
                    }
                    Reader = null;
                }

                return materiales;
            }
            set
            {
                materiales = value;
            }
        }

        public Material Buscar(string valor)
        {
            
            // Example: "o" and "O" both become "O" and return the first material, in Orden order,
            // whose AccesoRapido is "O", or null when none matches. An empty key returns null at
            // once; valor must not be null.
            valorBuscar = valor.ToUpper();
            if (valorBuscar != "")
            {
                return Materiales.Find(BuscarMaterial);
            }
            else
            {
                return null;
            }
        }

        bool BuscarMaterial(Material m)
        {
            if (m.AccesoRapido == valorBuscar)
            {
                return true;
            }

            return false;
        }

        public Material BuscarxCodigo(int key)
        {

            valorBuscarCod = key;
            // Code 0 is what Salvar treats as a not yet inserted material, so it is never searched
            // for and null is returned.
            if (valorBuscarCod != 0)
            {
                // The method group resolves to the private bool overload below, the one that fits
                // Predicate<Material>.
                return Materiales.Find(BuscarxCodigo);
            }
            else
            {
                return null;
            }
        }

        bool BuscarxCodigo(Material m)
        {
            if (m.Codigo == valorBuscarCod)
            {
                return true;
            }

            return false;
        }

        public void Salvar()
        {

            // All statements share one transaction, and any failure rolls every change back and
            // rethrows. The loop reads the materiales field, so Materiales must have been read or
            // set first.
            SqlTransaction Trans= Configuracion.Instance().Conexion.BeginTransaction();
            try
            {

            // Every row is set to Orden 0 first; listed materials get their Orden back by update
            // or insert, and the final delete removes rows still at 0. Example: the table holds
            // codes 1, 2 and 3, and the list holds code 1, code 3 and a new item with code 0. Code
            // 2 is deleted, 1 and 3 are updated, and one row is inserted. A listed item whose
            // Orden is 0 is deleted as well.
            SqlCommand cmd = new SqlCommand("UPDATE TiposMaterial SET Orden=0", Configuracion.Instance().Conexion,Trans);            
            cmd.CommandType = CommandType.Text;            
            cmd.ExecuteNonQuery();

            SqlCommand cmdInsert = new SqlCommand("INSERT INTO TiposMaterial (Descripcion, Orden, Precio,Tisa_CodArticulo) VALUES (@Descripcion, @Orden, @Precio,@Tisa_CodArticulo)", Configuracion.Instance().Conexion, Trans);
            cmdInsert.Parameters.Add("Descripcion", System.Data.SqlDbType.VarChar, 100);
            cmdInsert.Parameters.Add("Orden", System.Data.SqlDbType.Int);
            cmdInsert.Parameters.Add("Precio", System.Data.SqlDbType.Money);
            cmdInsert.Parameters.Add("Tisa_CodArticulo", System.Data.SqlDbType.Int);
            cmdInsert.CommandType = CommandType.Text;
            cmdInsert.Prepare();

            cmd = new SqlCommand("UPDATE TiposMaterial SET Descripcion=@Descripcion, Orden=@Orden, Precio=@Precio, Tisa_CodArticulo=@Tisa_CodArticulo  WHERE Codigo = @Codigo", Configuracion.Instance().Conexion, Trans);
            cmd.Parameters.Add("Descripcion", System.Data.SqlDbType.VarChar, 100);
            cmd.Parameters.Add("Orden", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("Precio", System.Data.SqlDbType.Money);
            cmd.Parameters.Add("Tisa_CodArticulo", System.Data.SqlDbType.Money);
            cmd.Parameters.Add("Codigo", System.Data.SqlDbType.Int);
            cmd.CommandType = CommandType.Text;
            cmd.Prepare();

            foreach (Material mat in materiales)
            {
                // Codigo 0 selects the insert. The generated code is not read back, so the item
                // still has 0 in the list after saving. Parameters are filled by position, in the
                // order they were added.
                if (mat.Codigo != 0)
                {
                    cmd.Parameters[0].Value = mat.Descripcion;
                    cmd.Parameters[1].Value = mat.Orden;
                    cmd.Parameters[2].Value = mat.Precio;
                    cmd.Parameters[3].Value = mat.Tisa_CodArticulo;
                    cmd.Parameters[4].Value = mat.Codigo;
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    cmdInsert.Parameters[0].Value = mat.Descripcion;
                    cmdInsert.Parameters[1].Value = mat.Orden;
                    cmdInsert.Parameters[2].Value = mat.Precio;
                    cmdInsert.Parameters[3].Value = mat.Tisa_CodArticulo;
                    cmdInsert.ExecuteNonQuery();
                }

            }

            cmd = new SqlCommand("DELETE FROM TiposMaterial WHERE Orden = 0", Configuracion.Instance().Conexion, Trans);
            cmd.ExecuteNonQuery();

            cmdInsert = null;
            cmd = null;

            Trans.Commit();
            }
            catch
            {
                Trans.Rollback();
                throw;
            }
            Trans = null;
            
        }

        public bool CheckFicha(int Tipo)
        {
            // Returns false as soon as any FichaCompraResumen row has this Tipo, and true when
            // none does.
            SqlCommand cmd = new SqlCommand("SELECT top 1 NoRegistro FROM FichaCompraResumen WHERE Tipo = " + Tipo, Configuracion.Instance().Conexion);
            cmd.CommandType = CommandType.Text;
            SqlDataReader Reader = cmd.ExecuteReader();
            bool result;
            if (Reader.Read())
            {
                result = false;
            }else
            {
                result = true;
            }

            Reader.Close();
            return result;
        }
	}
}
