/*
 * Loads, saves and validates a customer identified by DNI in the Clientes table, using the shared
 * connection from Configuracion. CargarDatos fills the object from an existing row, and Actualizar
 * writes it back, inserting a new row when the update touches none. getClienteFromFicha builds a
 * customer from FichaCompra purchase records instead. The validation methods check DNI and NIE
 * check letters against a modulo 23 table, and check passports against a three-letter, six-digit
 * pattern.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Transactions;
using System.Data;



namespace CompraJoyas
{
  public class DataCliente
  {

      public String DNI { get; set; }
      public String Nombre { get; set; }
      public String Apellidos { get; set; }
     
      public Boolean Bloqueado { get; set; }
      public String Motivo { get; set; }
      


      /*funcion que me carga en un objeto los datos si en la base de datos ya existe*/
      public void CargarDatos(String DNI)
      {
          // DNI is set even when no row matches; in that case the other properties keep whatever
          // they held, and when several rows match, the last row read wins.
          this.DNI = DNI;
          String strSQL = "SELECT * FROM Clientes WHERE DNI = @DNI";

          SqlCommand selCliente = new SqlCommand(strSQL, Configuracion.Instance().Conexion);
          selCliente.CommandType = CommandType.Text;
          selCliente.Parameters.AddWithValue("@DNI", (object)DNI ?? "");
          SqlDataReader readerCliente = selCliente.ExecuteReader();
          while (readerCliente.Read())
          {
              Nombre = readerCliente["Nombre"].ToString();
              Apellidos = readerCliente["Apellidos"].ToString();
              Bloqueado = Convert.ToBoolean(readerCliente["Bloqueado"]);
              Motivo = readerCliente["Motivo"].ToString();
          }
          readerCliente.Close();
          readerCliente = null;
      }


      public void Actualizar()
      {
          // Bloqueado goes into the SQL text as a literal 1 or 0, while the other values are
          // parameters, with null strings stored as empty.
          String strSQL = "UPDATE Clientes SET Nombre=@Nombre, Apellidos =@Apellidos, Bloqueado = " + (this.Bloqueado ? "1" : "0") + ", Motivo =@Motivo WHERE DNI = @DNI";
          
          SqlCommand oSQLCommand = new SqlCommand(strSQL, Configuracion.Instance().Conexion);
          oSQLCommand.Parameters.AddWithValue("@Nombre", (object)this.Nombre ?? "");
          oSQLCommand.Parameters.AddWithValue("@Apellidos", (object)this.Apellidos ?? "");
          oSQLCommand.Parameters.AddWithValue("@Motivo", (object)this.Motivo ?? "");
          oSQLCommand.Parameters.AddWithValue("@DNI", (object)this.DNI ?? "");

            int filasafectadas= oSQLCommand.ExecuteNonQuery();
            // No updated row means the DNI is new: the same command is reused for the insert, with
            // its parameters already attached.
            if (filasafectadas == 0)
            {
                strSQL = "INSERT INTO Clientes (DNI, Nombre, Apellidos, Bloqueado, Motivo) VALUES (@DNI, @Nombre, @Apellidos, " + (this.Bloqueado ? "1" : "0") + ", @Motivo)";
                oSQLCommand.CommandText = strSQL;
                oSQLCommand.ExecuteNonQuery();
            }
      }

      public DataCliente getClienteFromFicha(string DNI) {
        SqlDataAdapter da = new SqlDataAdapter("SELECT TOP 1 f.Nombre, f.Apellido As Apellidos, f.DNI AS NIF FROM FichaCompra f WHERE f.DNI=@DNI", Configuracion.Instance().Conexion);
        da.SelectCommand.Parameters.AddWithValue("@DNI", (object)DNI ?? "");
        DataSet ds = new DataSet();
        da.Fill(ds, "DatosCliente");
        // Returns null when no purchase record has this DNI; otherwise one matching row supplies
        // DNI, Nombre and Apellidos, leaving Bloqueado false and Motivo null.
        if (ds.Tables[0].Rows.Count == 0)
          return null;

        DataRow row = ds.Tables[0].Rows[0];
        return new DataCliente() { DNI = row["NIF"].ToString(), Nombre = row["Nombre"].ToString(), Apellidos = row["Apellidos"].ToString() };
        
      }

      #region Metodos validaciones
      public bool valida_NIFCIFNIE( string data)
      {
        // Inputs shorter than 8 characters fail at once, so the 7-digit form must carry its
        // letter, e.g. 1234567L.
        if (string.IsNullOrEmpty(data) || data.Length < 8)
          return false;
        #region validacion por letra inicial
        string first = data.Substring(0, 1).ToUpper();

        // A leading X, Y or Z marks an NIE: it becomes 0, 1 or 2 and the rest is checked as a DNI,
        // e.g. X1234567L becomes 01234567L, and 1234567 mod 23 is 19, which maps to L. Any other
        // leading letter fails.
        if (Char.IsLetter(data, 0))
        {
          switch (first)
          {
            case "X":
              data = "0" + data.Substring(1, data.Length - 1);
              return validarNIF(data);
            case "Y":
              data = "1" + data.Substring(1, data.Length - 1);
              return validarNIF(data);
            case "Z":
              data = "2" + data.Substring(1, data.Length - 1);
              return validarNIF(data);
            default:
              return false;
          }
        }
        #endregion

       #region
        // El formato del DNI debe ser 99999999V ( 8 numeros y una letra )
        /* 
        Char.IsLetter
          Indicates whether the character
          at a specified position in a specified string is categorized as a unicode letter.
        */

        // comprueba si el ultimo caracter es una letra,manera rápida de comprobar que la letra del nif es valida
        if (Char.IsLetter(data, data.Length - 1))
        {
          // comprueba la estructura del nif, para que sean 8 numeros y una letra
          if (new System.Text.RegularExpressions.Regex("[0-9]{8}[A-Za-z]").Match(data).Success || new System.Text.RegularExpressions.Regex("[0-9]{7}[A-Za-z]").Match(data).Success)
            return validarNIF(data);
        }
        #endregion

        // Reached when the last character is not a letter, or when no run of 7 or 8 digits
        // followed by a letter is found.
        return false;
      }

      /// <summary>
      /// True only for exactly three uppercase ASCII letters followed by six digits, e.g.
      /// ABC123456; lowercase letters or extra characters fail, and null or empty returns false.
      /// </summary>
      public bool ValidarNumeroPasaporte(string numeroPasaporte)
      {
        // Expresión regular para validar el número de pasaporte
        string pattern = @"^[A-Z]{3}\d{6}$";

        // Comprobar si el número de pasaporte cumple con la expresión regular
        return !string.IsNullOrEmpty(numeroPasaporte) && System.Text.RegularExpressions.Regex.IsMatch(numeroPasaporte, pattern);
      }

      /// <summary>
      /// Maps a remainder from 0 to 22 to its check letter; any other id throws
      /// KeyNotFoundException, which validarNIF catches.
      /// </summary>
      private string getLetra(int id)
      {
        var dictionary = new Dictionary<int, string>()
        {
            {0, "T"},
            {1, "R"},
            {2, "W"},
            {3, "A"},
            {4, "G"},
            {5, "M"},
            {6, "Y"},
            {7, "F"},
            {8, "P"},
            {9, "D"},
            {10, "X"},
            {11, "B"},
            {12, "N"},
            {13, "J"},
            {14, "Z"},
            {15, "S"},
            {16, "Q"},
            {17, "V"},
            {18, "H"},
            {19, "L"},
            {20, "C"},
            {21, "K"},
            {22, "E"}
        };
        return dictionary[id];
      }

      private bool validarNIF(string data)
      {
        if (data == string.Empty) return false;
        try  // El dato debería venir con formato valido, pero como precaución.
        {
          string dni_temp = data.Substring(data.Length - 1, 1); // la letra
          data = data.Substring(0, data.Length - 1);

          // The expected letter is the table entry for the number mod 23, compared ignoring case:
          // 12345678 leaves remainder 14, so 12345678Z passes.
          int desplazamiento = int.Parse(data) % 23;
          if (this.getLetra(desplazamiento).ToLower() != dni_temp.ToLower())
            return false;

        }
        catch (Exception ex)
        {
          // A number that won't parse or overflows int, or a null input, ends here as false after
          // the message is written to the console.
          Console.WriteLine(ex.Message);
          return false;
        }
        return true;
      }
      #endregion

    }
}
