using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using CompraJoyas;

namespace Security
{
    public class AdminSeg
    {
        public AdminSeg()
        {
        }

        // Permisos de los grupos del usuario, por IdPermiso (el Tag de los menús y botones de frmMain).
        // Con varios grupos gana el Valor más alto; una fila cuyo AccAlm no incluye el almacén no concede nada.
        public Dictionary<int, Permiso> getPermissionsByUser(int idUser, int codEmpresa)
        {
            Dictionary<int, Permiso> permisos = new Dictionary<int, Permiso>();

            // Only idUser goes into the query text. codEmpresa is applied in the loop below, so
            // rows for every group come back.
            SqlCommand cmd = new SqlCommand("SELECT p.IdPermiso, p.Valor, p.AccAlm FROM Permisos p INNER JOIN GruposUsuarios gu ON p.idGrupo=gu.idGrupo WHERE gu.IdUsuario = " + idUser.ToString(), Configuracion.Instance().Conexion);
            cmd.CommandType = CommandType.Text;
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            da.Fill(ds);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int idPermiso = int.Parse(dr["IdPermiso"].ToString());
                int valor = int.Parse(dr["Valor"].ToString());

                // Tests bit codEmpresa of AccAlm. With codEmpresa 3 the mask is 8, so AccAlm 10
                // (binary 1010) keeps the value and AccAlm 5 (0101) turns it to 0. A null AccAlm
                // leaves the value unchanged.
                if (dr["AccAlm"] != DBNull.Value && (long.Parse(dr["AccAlm"].ToString()) & (long)Math.Pow(2, codEmpresa)) == 0)
                    valor = 0;

                Permiso p;
                if (permisos.TryGetValue(idPermiso, out p))
                {
                    if (valor > p.Valor)
                        p.Valor = valor;
                }
                else
                {
                    p = new Permiso();
                    p.Valor = valor;
                    permisos.Add(idPermiso, p);
                }
            }

            cmd = null;

            return permisos;
        }
    }
}
