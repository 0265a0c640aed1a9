/*
 * Runs stored procedures on the shared connection from Configuracion to read company balances and
 * to record a loan, returning the results as objects or decimals. getSaldoAlmacenes and setIngreso
 * pass DataPeriodo's current period, while getSaldoAlmacen calls the same balance procedure
 * without a period. Every value is converted through ToString and Parse, so a NULL in a numeric
 * result makes the parse throw.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;

namespace CompraJoyas
{
    public class DataPrestamosCompras
    {
        public List<DataObjectSaldo> getSaldoAlmacenes()
        {
            SqlConnection conn = Configuracion.Instance().Conexion;

            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = conn;
            
            // Company code 0 is sent, and the result is read as many rows, each holding the code,
            // balance and name in columns 0, 1 and 2.
            cmd.Parameters.Add("Cod_Empresa", System.Data.SqlDbType.Int).Value = 0;
            cmd.Parameters.Add("Periodo", System.Data.SqlDbType.Int).Value = DataPeriodo.Instance().PeriodoActual;
            cmd.CommandText = "SaldoxEmpresa";
            SqlDataReader Reader = cmd.ExecuteReader();
            List<DataObjectSaldo> result = new List<DataObjectSaldo>();
            try
            {
            while (Reader.Read())
            {
                DataObjectSaldo dos = new DataObjectSaldo();
                dos.Cod_Empresa = int.Parse(Reader[0].ToString());
                dos.Saldo = decimal.Parse(Reader[1].ToString());
                dos.Nombre_Empresa = Reader[2].ToString();
                result.Add(dos);
                dos = null;
            }
            }
            finally
            {
            // The reader is closed even when a row fails to parse, so the shared connection is
            // free for the next command.
            Reader.Close();
            }
            Reader = null;

            return result;
        }

        public decimal getSaldoAlmacen(int cod_Empresa)
        {
            SqlConnection conn = Configuracion.Instance().Conexion;

            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = conn;
            cmd.Parameters.Add("Cod_Empresa", System.Data.SqlDbType.Int).Value = cod_Empresa;
            cmd.CommandText = "SaldoxEmpresa";
            // ExecuteScalar yields the first column of the first row; when there is no row the
            // method returns 0.
            object result = cmd.ExecuteScalar();
            decimal i = 0;
            if (result != null)
            {
                i = decimal.Parse( result.ToString());
            }

            return i;
        }

        public decimal setIngreso(int cod_Empresa, DateTime fecha, decimal importe)
        {
            SqlConnection conn = Configuracion.Instance().Conexion;

            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection = conn;
            cmd.Parameters.Add("Cod_Empresa", System.Data.SqlDbType.Int).Value = cod_Empresa;
            cmd.Parameters.Add("Periodo", System.Data.SqlDbType.Int).Value = DataPeriodo.Instance().PeriodoActual;
            cmd.Parameters.Add("Fecha", System.Data.SqlDbType.DateTime).Value = fecha;
            cmd.Parameters.Add("Importe", System.Data.SqlDbType.Money).Value = importe;
            cmd.Parameters.Add("IdUsuario", System.Data.SqlDbType.Int).Value = Configuracion.Instance().IdSystemUser;
            cmd.CommandText = "AgregarPrestamo";

            // The first value the procedure returns is parsed as a decimal and returned as the
            // reference; 0 when it returns no row.
            object result = cmd.ExecuteScalar();
            decimal ref_Prestamo = 0;
            if (result != null)
            {
                ref_Prestamo = decimal.Parse(result.ToString());
            }

            return ref_Prestamo;
        }


    }
}
