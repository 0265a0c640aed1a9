/*
 * Loads reference lists (countries, provinces, municipalities and street types) and checks postal
 * codes, all through the shared Configuracion connection. The list methods build SQL and pass it
 * to GetData, which returns typed arrays. The postal code checks use parameterized COUNT queries.
 * Instance() lazily creates one shared object.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace CompraJoyas
{
    public class Nomencladores
    {
        private static Nomencladores instance;

        public static Nomencladores Instance()
        {
            if (instance == null)
            {
                instance = new Nomencladores();
            }
            return instance;
        }

        public Paises[] GetPaises()
        {     
            // The row with Cod_Pais 10 gets an empty sort key, so it comes first, and the rest
            // follow by name.
            string command = "SELECT * FROM Paises ORDER BY CASE Cod_Pais WHEN 10 THEN '' ELSE Nombre END";
            try
            {
                return (Paises[])GetData(command, typeof(Paises[]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Provincias[] GetProvincias(int cod_Pais)
        {
            string command = "SELECT * FROM Paises_Provincias WHERE Cod_Pais = " + cod_Pais.ToString() + " ORDER BY Nombre";

            return (Provincias[])GetData(command, typeof(Provincias[]));
        }

        public Municipios[] GetMunicipios(int cod_Pais, int cod_Provincia)
        {
            string command = "SELECT * FROM Paises_Municipios WHERE Cod_Pais = " + cod_Pais.ToString() + "  AND Cod_Provincia = " + cod_Provincia.ToString() + " ORDER BY Nombre";

            return (Municipios[])GetData(command, typeof(Municipios[]));
        }

        public GenericItem[] GetTiposVia()
        {
            // The aliases rename the columns because GetData matches columns to properties by
            // name.
            string command = "SELECT Id As Value, Codigo As Code, Nombre As Description FROM Tipos_Vias  ORDER BY Comun DESC, Nombre ASC";

            return (GenericItem[])GetData(command, typeof(GenericItem[]));
        }

        /// <summary>
        /// True when at least one CodigosPostales row matches the province, municipality and code;
        /// a null code is sent as DBNull.
        /// </summary>
        public bool ExistsCPEnMunicipio(int IdProvincia, int idMunicipio, string CodigoPostal)
        {
            SqlCommand comando = new SqlCommand("SELECT Count(*) FROM CodigosPostales WHERE Cod_Provincia = @Cod_Provincia AND Cod_Municipio = @Cod_Municipio AND CodigoPostal = @CodigoPostal", Configuracion.Instance().Conexion);
            comando.Parameters.AddWithValue("@Cod_Provincia", IdProvincia);
            comando.Parameters.AddWithValue("@Cod_Municipio", idMunicipio);
            comando.Parameters.AddWithValue("@CodigoPostal", (object)CodigoPostal ?? DBNull.Value);
            object res = comando.ExecuteScalar();

            // COUNT(*) returns a single row; the null check covers an empty result before parsing.
            return res != null && int.Parse(res.ToString()) > 0;
        }

        public bool ExistsCP(string CodigoPostal)
        {
            SqlCommand comando = new SqlCommand("SELECT Count(*) FROM CodigosPostales WHERE CodigoPostal = @CodigoPostal", Configuracion.Instance().Conexion);
            comando.Parameters.AddWithValue("@CodigoPostal", (object)CodigoPostal ?? DBNull.Value);
            object res = comando.ExecuteScalar();

            return res != null && int.Parse(res.ToString()) > 0;
        }


        /// <summary>
        /// Fills a DataTable and round-trips it through Json.NET, which writes each row as an
        /// object keyed by column name and reads it back into the requested array type, matching
        /// columns to same-named properties. The cast to object[] works because arrays of reference
        /// types are covariant.
        /// </summary>
        private object[] GetData(string command, Type type)
        {
            SqlDataAdapter da = new SqlDataAdapter(command, Configuracion.Instance().Conexion);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return (object[])Newtonsoft.Json.JsonConvert.DeserializeObject(Newtonsoft.Json.JsonConvert.SerializeObject(ds.Tables[0]), type);
        }
    }

    /// <summary>
    /// Property names must match the Paises columns, since GetData maps them by name.
    /// </summary>
    public class Paises
    {
        public int Cod_Pais
        {
            get;
            set;
        }
        public string Nombre
        {
            get;
            set;
        }
        public string ISOCodigo
        {
            get;
            set;
        }
        public string ISO3Codigo
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Filled from Paises_Provincias through the same name matching in GetData.
    /// </summary>
    public class Provincias
    {
        public int Cod_Pais
        {
            get;
            set;
        }
        public int Cod_Provincia
        {
            get;
            set;
        }
        public string Nombre
        {
            get;
            set;
        }
        public string ISOCodigo
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Filled from Paises_Municipios; a column without a matching property is not copied.
    /// </summary>
    public class Municipios
    {
        public int Cod_Pais
        {
            get;
            set;
        }
        public int Cod_Provincia
        {
            get;
            set;
        }
        public int Cod_Municipio
        {
            get;
            set;
        }
        public string Nombre
        {
            get;
            set;
        }
        public string ISOCodigo
        {
            get;
            set;
        }
    }
}
