using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmTipoMaterial : Form
    {
        private DataMateriales dataMateriales;

        public frmTipoMaterial()
        {
            InitializeComponent();
        }

        private void frmTipoMaterial_Load(object sender, EventArgs e)
        {
            try
            {
                CargarMateriales();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CargarMateriales()
        {
            dataMateriales = new DataMateriales();
            dgvMateriales.Rows.Clear();
            foreach (Material mat in dataMateriales.Materiales)
            {
                int idx = dgvMateriales.Rows.Add(new object[] { mat.Codigo, mat.Orden, mat.Descripcion, mat.AccesoRapido, mat.Precio, mat.Tisa_CodArticulo });
                dgvMateriales.Rows[idx].Tag = mat;
            }
        }

        private void Renumerar()
        {
            foreach (DataGridViewRow row in dgvMateriales.Rows)
            {
                row.Cells["Orden"].Value = row.Index + 1;
            }
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            dgvMateriales.EndEdit();
            int idx = dgvMateriales.Rows.Add(new object[] { 0, dgvMateriales.Rows.Count + 1, "", "", 0m, 0 });
            dgvMateriales.CurrentCell = dgvMateriales.Rows[idx].Cells["Descripcion"];
            dgvMateriales.Focus();
        }

        private void Mover(int desplazamiento)
        {
            if (dgvMateriales.CurrentRow == null)
                return;

            dgvMateriales.EndEdit();
            int origen = dgvMateriales.CurrentRow.Index;
            int destino = origen + desplazamiento;
            if (destino < 0 || destino >= dgvMateriales.Rows.Count)
                return;

            DataGridViewRow filaOrigen = dgvMateriales.Rows[origen];
            DataGridViewRow filaDestino = dgvMateriales.Rows[destino];
            for (int i = 0; i < dgvMateriales.Columns.Count; i++)
            {
                object valor = filaOrigen.Cells[i].Value;
                filaOrigen.Cells[i].Value = filaDestino.Cells[i].Value;
                filaDestino.Cells[i].Value = valor;
            }
            object tag = filaOrigen.Tag;
            filaOrigen.Tag = filaDestino.Tag;
            filaDestino.Tag = tag;

            Renumerar();
            dgvMateriales.CurrentCell = filaDestino.Cells[dgvMateriales.CurrentCell.ColumnIndex];
        }

        private void btnSubir_Click(object sender, EventArgs e)
        {
            Mover(-1);
        }

        private void btnBajar_Click(object sender, EventArgs e)
        {
            Mover(1);
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (dgvMateriales.CurrentRow == null)
                return;

            dgvMateriales.EndEdit();
            DataGridViewRow row = dgvMateriales.CurrentRow;
            int codigo = Convert.ToInt32(row.Cells["Codigo"].Value);
            try
            {
                if (codigo != 0 && !dataMateriales.CheckFicha(codigo))
                {
                    MessageBox.Show("No se puede eliminar el material \"" + Convert.ToString(row.Cells["Descripcion"].Value) + "\": existen fichas de compra que lo utilizan.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            dgvMateriales.Rows.Remove(row);
            Renumerar();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            dgvMateriales.EndEdit();

            List<Material> materiales = new List<Material>();
            foreach (DataGridViewRow row in dgvMateriales.Rows)
            {
                string descripcion = Convert.ToString(row.Cells["Descripcion"].Value).Trim();
                string precio = Convert.ToString(row.Cells["Precio"].Value).Trim();
                string articulo = Convert.ToString(row.Cells["Articulo"].Value).Trim();
                decimal valorPrecio = 0;
                int valorArticulo = 0;

                if (descripcion == "")
                {
                    MessageBox.Show("Indique la descripción del material de la fila " + (row.Index + 1).ToString() + ".", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgvMateriales.CurrentCell = row.Cells["Descripcion"];
                    return;
                }
                if (precio != "" && !decimal.TryParse(precio, out valorPrecio))
                {
                    MessageBox.Show("El precio del material \"" + descripcion + "\" no es válido.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgvMateriales.CurrentCell = row.Cells["Precio"];
                    return;
                }
                if (articulo != "" && !int.TryParse(articulo, out valorArticulo))
                {
                    MessageBox.Show("El artículo del ERP del material \"" + descripcion + "\" debe ser un número.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dgvMateriales.CurrentCell = row.Cells["Articulo"];
                    return;
                }

                Material mat = row.Tag as Material;
                if (mat == null)
                    mat = new Material();
                mat.Descripcion = descripcion;
                mat.Precio = valorPrecio;
                mat.Tisa_CodArticulo = valorArticulo;
                mat.AccesoRapido = Convert.ToString(row.Cells["AccesoRapido"].Value).Trim().ToUpper();
                mat.Orden = row.Index + 1;
                materiales.Add(mat);
            }

            try
            {
                dataMateriales.Materiales = materiales;
                dataMateriales.Salvar();
                GuardarAccesoRapido(materiales);
                CargarMateriales();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (this.Modal)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        // DataMateriales.Salvar no guarda el código de acceso rápido: tras salvar, Orden es 1..n
        private void GuardarAccesoRapido(List<Material> materiales)
        {
            foreach (Material mat in materiales)
            {
                SqlCommand cmd = new SqlCommand("UPDATE TiposMaterial SET AccesoRapido = @AccesoRapido WHERE Orden = @Orden", Configuracion.Instance().Conexion);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@AccesoRapido", mat.AccesoRapido ?? "");
                cmd.Parameters.AddWithValue("@Orden", mat.Orden);
                cmd.ExecuteNonQuery();
                cmd = null;
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
