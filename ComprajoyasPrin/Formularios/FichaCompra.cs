/*
 * Edits one jewellery purchase record: the customer's ID document, name and phone, a postal
 * address kept in a separate frmDomicilio dialog, a grid of material rows (type, weight, price,
 * amount), and up to two photos (with and without ID document). On Load the form prepares the
 * image folders, fills the material combo and starts a blank record through Nuevo; Buscar and
 * CargarDatos instead load a stored record by store, period and register number. Any edit moves
 * State from Mostrando to Editando and raises datosModificados, and the State setter refreshes the
 * buttons each time. Aceptar validates, builds a DataComprasItem, saves it, links any ticket, then
 * asks for a photo. ProcessCmdKey maps F2, F3, F8, F9 and F12 to the same actions as the buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;

namespace CompraJoyas
{
    public partial class frmFichaCompra : Form
    {
        #region private fields

        /// <summary>
        /// Set in CellBeginEdit and cleared in CellEndEdit. While a cell's editing control has
        /// focus the grid itself is not Focused, so ProcessCmdKey checks this flag to keep handling
        /// Return as grid navigation.
        /// </summary>
        private bool cellBeginEdit = false;
        /// <summary>
        /// Backing field for State. Assign through the property so that EstadoBotones runs.
        /// </summary>
        private EstadoForm state;
        /// <summary>
        /// Unsaved-changes flag. It enables Aceptar and Cancelar, and it makes Nuevo, Buscar,
        /// Cancelar and closing the form ask for confirmation. Loaders clear it after filling the
        /// controls, because setting Text fires txt_TextChanged, which raises it.
        /// </summary>
        private bool datosModificados;
        /// <summary>
        /// Print window reused while it shows the same register and period. frmImprimir_FormClosed
        /// disposes it and sets this back to null.
        /// </summary>
        private frmFichaPolicial frmImprimir;
        /// <summary>
        /// Letter prefix shown in front of the register number. The bare number is kept in
        /// txtNoRegistro.Tag, which is what every later parse reads.
        /// </summary>
        private string serie;
        /// <summary>
        /// Ticket chosen in CargarTicket or reloaded by CargarDatos. When it carries a NIF,
        /// ValidarDatos requires the DNI field to match it, and Aceptar stores its Codigo and links
        /// the saved register back to it.
        /// </summary>
        private DataTicket ticket;
        /// <summary>
        /// Lot of the record on screen. It is used in the title, the image folder, the print form
        /// and the upload arguments.
        /// </summary>
        private int noLote;
        /// <summary>
        /// Ticket number of a loaded record. Nonzero locks the grid rows, and it is passed to the
        /// image dialog.
        /// </summary>
        private int noticket = 0;
        /// <summary>
        /// Together with almacen and the register number in the Tag, this keys loading, deleting,
        /// printing and the image file names.
        /// </summary>
        private int periodo;
        private int almacen;
        /// <summary>
        /// Holds a TipoFoto value (1 with ID, 2 without). It decides which picture box is shown and
        /// which photo btnCambiar and Aceptar replace.
        /// </summary>
        private short tipoFotoActiva;

        /// <summary>
        /// Earlier records found for the typed DNI. They are handed to the address dialog as
        /// Direcciones.
        /// </summary>
        private DataComprasItem[] comprasHistorico;
        /// <summary>
        /// DNI for which comprasHistorico was last fetched, so the lookup runs only when the DNI
        /// changes. Nuevo sets it to null so that the same DNI is looked up again for a new record.
        /// </summary>
        private string dniHistorico;
       
        #endregion
        
        /// <summary>
        /// The domicilio field is created by its initializer, and here it only gets its width and
        /// centring. Nuevo recreates it with the same two settings.
        /// </summary>
        public frmFichaCompra()
        {
            InitializeComponent();
            domicilio.Width = 428;
            domicilio.StartPosition = FormStartPosition.CenterParent;
        }
        
        /// <summary>
        /// Shared KeyPress handler for single-line fields. Return becomes a Tab to the next
        /// control, and Handled stops the key from being processed further. The multiline text
        /// boxes are not wired to it, so Return still adds lines there.
        /// </summary>
        private void TextBoxs_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills the form from the stored record (almacen, periodo, noRegistro). The order matters:
        /// imgCarpeta must be built before MostrarImagen searches it. datosModificados is cleared
        /// only after every Text has been set, and the lot check runs last so it can lock the grid
        /// rows just added.
        /// </summary>
        public void CargarDatos(int almacen, int periodo, int noRegistro)
        {
            // Parameters are loaded for the given store so that the series letter matches that
            // store rather than the configured one.
            DataParametros p = new DataParametros();
            p.CodEmpresa = almacen;
            p.Cargar();
            serie = p.NoRegistroLetra;
            p = null;

            DataCompras c = new DataCompras();
            DataComprasItem ficha = c.CargarX(almacen, periodo, noRegistro);
            this.almacen = almacen;
            txtNoRegistro.Text = serie + ficha.NoRegistro;
            txtNoRegistro.Tag = ficha.NoRegistro;
            txtNombre.Text = ficha.Nombre;
            txtApellidos.Text = ficha.Apellidos;
            txtDNI.Text = ficha.NIF;
            mtxtFecha.Text = ficha.Fecha.ToString();
            txtDetalleCompra.Text = ficha.Descripcion;

            // A stored lot of 0 falls back to the current lot, and that value also feeds the title
            // and the image folder.
            noLote = ficha.NoLote == 0 ? DataControlLote.Instance().NoLoteActual : ficha.NoLote;
                
            Text = "Ficha Compra. Lote: " + noLote.ToString() + " [" + new DataParametros().getNombreAlmacen( almacen) + "]";
            txtTelefono.Text = ficha.Telefono;
            this.noticket = ficha.NoTicket;
            txtDescripcionJoya.Text = ficha.DescripcionJoyas;

            this.periodo = ficha.Periodo;
            string nombrePeriodo = DataPeriodo.Instance().getPeriodo(this.almacen, this.periodo).Descripcion;
            // Relative image folder under StartupPath\Images: store, period description, lot, each
            // ending in a backslash. For example, store 3, period "P1" and lot 12 give "3\P1\12\".
            imgCarpeta = this.almacen.ToString() + "\\" + nombrePeriodo + "\\" + noLote.ToString() + "\\";

            // The address is copied into the dialog instance because Aceptar reads it back from
            // there when saving.
            domicilio.IdTipoVia = ficha.IdTipoVia;
            domicilio.NombreVia = ficha.NombreVia;
            domicilio.Numero = ficha.Numero;
            domicilio.Escalera = ficha.Escalera;
            domicilio.Piso = ficha.Piso;
            domicilio.Puerta = ficha.Puerta;
            domicilio.IdPais = ficha.IdPais;
            domicilio.CodigoPais = ficha.CodigoPais;
            domicilio.Pais = ficha.Pais;
            domicilio.IdProvincia = ficha.IdProvincia;
            domicilio.CodigoProvincia = ficha.CodigoProvincia;
            domicilio.Provincia = ficha.Provincia;
            domicilio.IdMunicipio = ficha.IdMunicipio;
            domicilio.CodigoMunicipio = ficha.CodigoMunicipio;
            domicilio.Municipio = ficha.Municipio;
            domicilio.CodigoPostal = ficha.CodigoPostal;
            domicilio.Domicilio = ficha.Domicilio;

            //Cargar Datos de Resumen por Tipo
            dgvResumenTipo.Rows.Clear();
            // Rows are rebuilt from the stored summary. The Tipo cell gets the matching Material
            // object so the combo can display it, and the amount is rounded to 2 decimals: 12.5 g
            // at 30.10 gives 376.25.
            foreach (DataComprasItemMaterial mt in ficha.ResumenMateriales)
            {
                dgvResumenTipo.Rows.Add(new object[] { BuscarMaterial(mt.Tipo), mt.Peso, mt.Precio, Math.Round(mt.Peso * mt.Precio, 2) });
            }
            
            // The message label starts visible and empty. MostrarImagen either writes a status
            // text into it or hides it once a photo loads.
            lblPictureMsg.Text = "";
            lblPictureMsg.Visible = true;
            // The photo with ID is always looked up. The photo without ID is looked up only when
            // that feature is on, after which the view is reset to the with-ID photo.
            MostrarImagen(ficha, (short)TipoFoto.ConDNI);
            pctFoto.Visible = true;
            pctFotoSinDNI.Visible = false;

            if (Configuracion.Instance().ActivarFotosSinNIF)
            {
                MostrarImagen(ficha, (short)TipoFoto.SinDNI);
                CambiarVistaFoto((short)TipoFoto.ConDNI);
            }
       
            // Clears the flag that the Text assignments above raised through txt_TextChanged, then
            // shows the record in display state.
            datosModificados = false;
            State = EstadoForm.Mostrando;

            CalcularPrecioPeso();

            // The record can be edited when it belongs to the current lot or the lot is reported
            // as still open. Otherwise every field and grid row becomes read-only.
            bool isLoteAbierto = ficha.NoLote == DataControlLote.Instance().NoLoteActual || DataControlLote.Instance().isLoteAbierto(ficha.Almacen, ficha.Periodo, ficha.NoLote);
            FichaSoloLectura(!isLoteAbierto);

            // Rows that came from a ticket stay locked, and the ticket is reloaded so that
            // ValidarDatos can compare its NIF.
            if (noticket != 0)
            {
                foreach (DataGridViewRow row in dgvResumenTipo.Rows)
                {
                    row.ReadOnly = true;
                }
                DataTicketsAdmin tAdm = new DataTicketsAdmin();
                ticket = tAdm.Cargar(noticket, false,almacen);
            }
        }

        /// <summary>
        /// Builds the image folder for the configured store, current period and current lot, and
        /// creates it plus its SinNIF subfolder if missing. A failure there is only reported, and
        /// setup continues. It then fills the material combo, shows the with/without-ID toggles
        /// only when that feature is enabled, and starts a blank record.
        /// </summary>
        private void frmFichaCompra_Load(object sender, EventArgs e)
        {
            try
            {
                string strPeriodo = DataPeriodo.Instance().getPeriodoActual().Descripcion;
                imgCarpeta = Configuracion.Instance().Cod_Empresa.ToString() + "\\" + strPeriodo + "\\" + DataControlLote.Instance().NoLoteActual.ToString() + "\\";
                if (!Directory.Exists(Application.StartupPath + "\\Images\\" + imgCarpeta))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\Images\\" + imgCarpeta);
                }
                if (!Directory.Exists(Application.StartupPath + "\\Images\\" + imgCarpeta + "SinNIF"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\Images\\" + imgCarpeta + "SinNIF");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            InitComboMateriales();
            tipoFotoActiva = (short)TipoFoto.ConDNI;
            pctBtnFotoSinDNI.Visible = Configuracion.Instance().ActivarFotosSinNIF;
            pctBtnFotoConDNI.Visible = pctBtnFotoSinDNI.Visible;
            lblSinDNI.Visible = pctBtnFotoSinDNI.Visible;
            lblConDNI.Visible = pctBtnFotoSinDNI.Visible;
            // With a single photo type, the button gets a generic label instead of naming the ID
            // variant.
            if (!lblSinDNI.Visible)
                btnCambiar.Text = "Cambiar Foto";
            Nuevo();
        }

        /// <summary>
        /// Fills the Tipo column with Material objects, so a cell can hold a whole Material (and
        /// read back its Precio). BuscarMaterial maps codes or descriptions back to them. Sorted is
        /// off so the combo keeps DataMateriales order, which makes Items[0] the default type used
        /// by RowEnter and CellBeginEdit.
        /// </summary>
        private void InitComboMateriales()
        {
            DataGridViewComboBoxColumn cboTipo = (DataGridViewComboBoxColumn)dgvResumenTipo.Columns["Tipo"];
            cboTipo.Items.Clear();
            cboTipo.AutoComplete = true;
            DataMateriales dataMateriales = new DataMateriales();
            cboTipo.DisplayMember = "Descripcion";
            cboTipo.ValueMember = "Codigo";
            cboTipo.Sorted = false;
            foreach (Material mat in dataMateriales.Materiales)
            {
                cboTipo.Items.Add(mat);
            }
            dataMateriales = null;
        }

        /// <summary>
        /// Starts a blank record, but only when btnNuevo is enabled, so F2 follows the button. A
        /// locked lot makes the form read-only and stops here. Otherwise, after confirming any
        /// unsaved changes, it resets the fields, replaces the address dialog, moves to Agregando
        /// and finally offers a ticket through CargarTicket.
        /// </summary>
        private void Nuevo()
        {
            if (btnNuevo.Enabled)
            {
                if (DataControlLote.Instance().isLoteBloqueado())
                {
                    MessageBox.Show("El lote actual esta bloqueado.\n\rPor favor, espere unos minutos antes de crear la nueva ficha.", "¡ATENCION!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    FichaSoloLectura(true);
                    return;
                }

                if (datosModificados == false
                    || (datosModificados == true
                    && DialogResult.Yes == MessageBox.Show("Esta operación cancelará los cambios realizados. ¿Está seguro que desea continuar?",
                        "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)))
                {

                    DataParametros p = new DataParametros();
                    p.Cargar();
                    serie = p.NoRegistroLetra;
                    p = null;

                    // Disposing and recreating the dialog is what clears the previous address.
                    domicilio.Dispose();
                    domicilio = new frmDomicilio();
                    domicilio.Width = 428;
                    domicilio.StartPosition = FormStartPosition.CenterParent;

                    almacen = Configuracion.Instance().Cod_Empresa;
                    periodo = DataPeriodo.Instance().PeriodoActual;
                    txtNoRegistro.Text = "";
                    txtNoRegistro.Tag = null;
                    txtNombre.Text = "";
                    txtApellidos.Text = "";
                    txtDNI.Text = "";
                    dniHistorico = null;
                    // Uses the current date and time as the default purchase date.
                    mtxtFecha.Text = DateTime.Now.ToString();
                    // Default detail text. ValidarDatos rejects an empty detail field, and this
                    // non-empty default satisfies that check.
                    txtDetalleCompra.Text = "VER FOTO";
                    txtPrecioTotal.Text = "";
                    txtPesoTotal.Text = "";
                    txtTelefono.Text = "";
                    txtDescripcionJoya.Text = "";

                    noLote = DataControlLote.Instance().NoLoteActual;
                    Text = "Ficha Compra. Lote: " + DataControlLote.Instance().NoLoteActual.ToString();

                    string nombrePeriodo = DataPeriodo.Instance().getPeriodo(almacen, periodo).Descripcion;
                    imgCarpeta = almacen.ToString() + "\\" + nombrePeriodo + "\\" + DataControlLote.Instance().NoLoteActual.ToString() + "\\";

                    dgvResumenTipo.Rows.Clear();

                    txtDNI.Focus();
                    // Cleared after all the Text resets above, which would otherwise leave the
                    // blank record marked as modified.
                    datosModificados = false;
                    FichaSoloLectura(false);

                    // In Agregando, EstadoBotones disables Eliminar, Cambiar and Imprimir until
                    // the record is saved.
                    State = EstadoForm.Agregando;
                    
                    lblPictureMsg.Visible = false;
                    pctFoto.Image = null; 
                    ticket = null;
                    // Runs after the grid is cleared so that ticket lines are the only rows.
                    CargarTicket();
                }
            }
        }

        /// <summary>
        /// Opens the search dialog for the configured store. The discard confirmation comes only
        /// after a record has been picked, so cancelling the search leaves the form untouched.
        /// </summary>
        private void Buscar()
        {
            if (btnBuscar.Enabled)
            {
                frmBuscar f = new frmBuscar();
                f.Almacen = Configuracion.Instance().Cod_Empresa;
                DialogResult dr = f.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    if (datosModificados == false
                        || (datosModificados == true
                        && DialogResult.Yes == MessageBox.Show("Esta operación cancelará los cambios realizados. ¿Está seguro que desea continuar?",
                            "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)))
                    {
                        almacen = Configuracion.Instance().Cod_Empresa;
                        CargarDatos(almacen, f.getPeriodo(), f.getNoRegistro());
                    }
                }

                f = null;
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order. The first failure shows its message, focuses the
        /// offending control where there is one, and returns false. NIF format is checked only when
        /// the address country id is 10. The address must pass domicilio.IsValid, and a ticket
        /// carrying a NIF must match the DNI exactly.
        /// </summary>
        private bool ValidarDatos()
        {
            if (txtNombre.Text.Trim().Length == 0)
            {
                MessageBox.Show("El campo Nombre no debe quedar vacío.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNombre.Focus();
                return false;
            }

            if (txtApellidos.Text.Trim().Length == 0)
            {
                MessageBox.Show("El campo Apellidos no debe quedar vacío.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtApellidos.Focus();
                return false;
            }

            if (txtDNI.Text.Trim().Length == 0)
            {
                MessageBox.Show("El campo DNI no debe quedar vacío.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtDNI.Focus();
                return false;
            }

            if (txtDetalleCompra.Text.Trim().Length == 0)
            {
                MessageBox.Show("El campo Lote no debe quedar vacío.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtDetalleCompra.Focus();
                return false;
            }

            DateTime fecha;
            if (!DateTime.TryParse(mtxtFecha.Text, out fecha))
            {
                MessageBox.Show("Se esperaba una fecha valida.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mtxtFecha.Focus();
                return false;
            }

            if (domicilio.IdPais == 10 && !validarNIF())
            {
                MessageBox.Show("El campo NIF no es válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtDNI.Focus();
                return false;
            }
            if (!domicilio.IsValid())
            {
                MessageBox.Show("Debe completar los datos obligatorios del domicilio.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (ticket != null && !string.IsNullOrEmpty(ticket.NIF))
            {
                // Plain string comparison. txtDNI upper-cases its input, so a difference in case
                // or spacing from the ticket's NIF fails here.
                if (txtDNI.Text != ticket.NIF)
                {
                    MessageBox.Show("Los datos de la ficha no se corresponde con el ticket seleccionado.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Accepts the value when either the NIF/CIF/NIE check or the passport-number check accepts
        /// it.
        /// </summary>
        private bool validarNIF()
        {
            DataCliente c = new DataCliente();
            return c.valida_NIFCIFNIE(txtDNI.Text) || c.ValidarNumeroPasaporte(txtDNI.Text);
        }

        /// <summary>
        /// Saves the record. It runs only when the button is enabled, the data validates and the
        /// lot is not locked. A non-empty register field means an update of the number in the Tag;
        /// otherwise it creates a new record in the current lot, optionally reusing a free register
        /// number. After saving, the Tag and the display take the number returned by Guardar, the
        /// ticket is linked, and a photo is requested for new records or records without one.
        /// </summary>
        private void Aceptar()
        {
            if (btnAceptar.Enabled)
            {
                if (ValidarDatos())
                {
                    if (DataControlLote.Instance().isLoteBloqueado())
                    {
                        MessageBox.Show("El lote actual esta bloqueado.\n\rPor favor, espere unos minutos e intente confirmar la ficha nuevamente.", "¡ATENCION!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    DataCompras cp = new DataCompras();
                    DataComprasItem ficha = new DataComprasItem();
                    bool guardarRetenido = false;
                    ficha.Periodo = periodo;
                    ficha.Almacen = almacen;

                    if (!"".Equals(txtNoRegistro.Text))
                    {
                        ficha.NoRegistro = int.Parse(txtNoRegistro.Tag.ToString());
                    }
                    else
                    {
                        // If looking up a free number fails, the error is shown and noLibre stays
                        // 0, so no reuse is offered and the record gets a new number.
                        int noLibre = 0;
                        try
                        {
                             noLibre = cp.getMinNoRegistroLibre();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        
                        if (noLibre != 0)
                        {
                            guardarRetenido = DialogResult.Yes == MessageBox.Show("El número de registro " + noLibre.ToString() + " está libre.\n\r¿Desea asignárselo a ésta ficha?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        }

                        // 0 marks a new record for Guardar; guardarRetenido tells it whether to
                        // take the free number instead.
                        ficha.NoRegistro = 0;
                        ficha.NoLote = DataControlLote.Instance().NoLoteActual;
                    }

                    ficha.Nombre = txtNombre.Text;
                    ficha.Apellidos = txtApellidos.Text;
                    ficha.NIF = txtDNI.Text;
                    ficha.Descripcion = txtDetalleCompra.Text;
                    ficha.Fecha = DateTime.Parse(mtxtFecha.Text);
                    ficha.Telefono = txtTelefono.Text;
                    ficha.DescripcionJoyas = txtDescripcionJoya.Text;

                    ficha.IdTipoVia = domicilio.IdTipoVia;
                    ficha.NombreVia = domicilio.NombreVia;
                    ficha.Numero = domicilio.Numero;
                    ficha.Escalera = domicilio.Escalera;
                    ficha.Piso = domicilio.Piso;
                    ficha.Puerta = domicilio.Puerta;
                    ficha.IdPais = domicilio.IdPais;
                    ficha.CodigoPais = domicilio.CodigoPais;
                    ficha.Pais = domicilio.Pais;
                    ficha.IdProvincia = domicilio.IdProvincia;
                    ficha.CodigoProvincia = domicilio.CodigoProvincia;
                    ficha.Provincia = domicilio.Provincia;
                    ficha.IdMunicipio = domicilio.IdMunicipio;
                    ficha.CodigoMunicipio = domicilio.CodigoMunicipio;
                    ficha.Municipio = domicilio.Municipio;
                    ficha.CodigoPostal = domicilio.CodigoPostal;
                    ficha.Domicilio = domicilio.Domicilio;

                    if (ticket != null)
                    {
                        ficha.NoTicket = ticket.Codigo;
                    }
                    List<DataComprasItemMaterial> resumenMateriales = new List<DataComprasItemMaterial>();
                    foreach (DataGridViewRow fila in dgvResumenTipo.Rows)
                    {
                        // Rows with no type, no weight or a weight of 0 are left out, which also
                        // skips the grid's empty new row.
                        if (fila.Cells["Tipo"].Value != null && fila.Cells["Peso"].Value != null
                             && decimal.Parse(fila.Cells["Peso"].Value.ToString()) != 0)
                        {
                            int tipo = 0;
                            // A Tipo cell holds either a Material (set by code or chosen in the
                            // combo) or a code or description. The latter is resolved through
                            // BuscarMaterial, and only the material code is stored.
                            if (fila.Cells["Tipo"].Value.GetType().ToString() == "CompraJoyas.Material")
                            {
                                tipo = ((Material)(fila.Cells["Tipo"].Value)).Codigo;
                            }
                            else
                            {
                                tipo = BuscarMaterial(fila.Cells["Tipo"].Value).Codigo;
                            }
                            DataComprasItemMaterial row = new DataComprasItemMaterial()
                            {
                                Tipo = tipo,
                                Precio = decimal.Parse(fila.Cells["Precio"].Value.ToString()),
                                Peso = decimal.Parse(fila.Cells["Peso"].Value.ToString())
                            };
                            resumenMateriales.Add(row);
                        }
                    }
                    ficha.ResumenMateriales = resumenMateriales.ToArray();
                    try
                    {
                        // The returned register number becomes the Tag that image names, printing,
                        // deletion and reloads all read.
                        txtNoRegistro.Tag = int.Parse(cp.Guardar(ficha, guardarRetenido).ToString());
                        txtNoRegistro.Text = serie + txtNoRegistro.Tag.ToString();
                        if (ticket != null)
                        {
                            DataTicketsAdmin t = new DataTicketsAdmin();
                            // Writes the saved register number back into the ticket so the two
                            // stay linked.
                            t.SetNoFicha(ticket, ficha.Periodo, (int)txtNoRegistro.Tag);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Ha ocurrido el siguiente error al guardar la ficha.\r" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // A photo is requested for a new record, or for an edited record whose main
                    // picture is empty. Any exception from that step is dropped, so the save is
                    // still reported as successful.
                    if (State == EstadoForm.Agregando || (State == EstadoForm.Editando && pctFoto.Image == null))
                    {
                        try
                        {
                            AgregarImagen(tipoFotoActiva);
                        }
                        catch (Exception)
                        { }
                    }
                    datosModificados = false;

                    MessageBox.Show("Ficha guardada correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Back in display state, which also enables printing.
                    State = EstadoForm.Mostrando;
                }
            }
        }

        /// <summary>
        /// Acts only when the button is enabled, there are changes and the user confirms. The flag
        /// is cleared first so that Nuevo does not ask again. A new record is reset, and an edited
        /// one is reloaded from the database by the number in the Tag.
        /// </summary>
        private void Cancelar()
        {
            if (btnCancelar.Enabled && datosModificados
                && DialogResult.Yes == MessageBox.Show("¿Está seguro que desea cancelar los cambios realizados?",
                    "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
            {
                datosModificados = false;
                if (State == EstadoForm.Agregando)
                {
                    Nuevo();
                }
                else if (State == EstadoForm.Editando)
                {
                    CargarDatos(almacen, periodo, int.Parse(txtNoRegistro.Tag.ToString()));
                }
            }
        }

        /// <summary>
        /// Replaces the photo of the given TipoFoto for the current record. The image dialog starts
        /// in the remembered source folder, and after a pick the image is shrunk if needed and
        /// written as a JPEG into the record's folder (the SinNIF subfolder for photos without ID).
        /// The photo is then displayed and the status icon set; when remote images are enabled an
        /// upload program is launched. Any error in that stage is shown in a message box.
        /// </summary>
        private void AgregarImagen(short tipo)
        {
            DataParametros param = new DataParametros();
            param.Cargar();

            string carpeta = Application.StartupPath + "\\Images\\" + imgCarpeta;
            if (tipo != (short)TipoFoto.ConDNI)
                carpeta += "SinNIF\\";

            PictureBox pct = null;
            pctFoto.Visible = false;
            pctFotoSinDNI.Visible = false;
            if (tipo == (short)TipoFoto.ConDNI)
                pct = pctFoto;
            else 
                pct = pctFotoSinDNI;
            pct.Visible = true;

            frmImageDialog f = new frmImageDialog();
            // The remembered folder may be on another drive letter now, and BuscarOrigenImagen
            // looks for it on drives D to Z.
            f.Directory = BuscarOrigenImagen(param.FichaOrigenFoto);
            f.Ticket = noticket;
            DialogResult dr = f.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // Name is Ficha_<store>.<period>.<register>.JPG, e.g. Ficha_3.5.120.JPG. The copy
                // is written with a leading underscore (_Ficha_3.5.120.JPG), and MostrarImagen's
                // "*Ficha_" pattern matches either form.
                string destinoImagen = "Ficha_" + almacen.ToString() + "." + periodo.ToString() + "." + txtNoRegistro.Tag + ".JPG";
                try
                {

                 int maxWidth = Configuracion.Instance().Foto_Width;
                 int maxHeight = Configuracion.Instance().Foto_Height;

                 System.Drawing.Image imgOriginal = System.Drawing.Image.FromFile(f.SelectImage);
                 System.Drawing.Image imgAjustada = null;

                  // Resizing happens only when both configured limits are positive and the image
                  // exceeds either one. With limits 800×600, a 1024×768 image is resized, while
                  // 640×480 is kept as is.
                  if (maxWidth > 0 && maxHeight > 0)
                  {
                     if (imgOriginal.Width > maxWidth || imgOriginal.Height > maxHeight)
                     {
                        imgAjustada = DataGeneral.Instance().resizeImage(imgOriginal, new Size(maxWidth, maxHeight));
                        // The original is released once resized, since only the adjusted image is
                        // used from here on.
                        imgOriginal.Dispose();
                     }
                     else
                        imgAjustada = imgOriginal;
                  }
                  else
                      imgAjustada = imgOriginal;

                    System.Drawing.Bitmap bmp = new Bitmap(imgAjustada);

                    if (System.IO.File.Exists(carpeta + destinoImagen))
                        System.IO.File.Delete(carpeta + destinoImagen);

                    // Quality 100 on the 0–100 JPEG scale.
                    DataGeneral.Instance().saveJpeg(carpeta + "_" + destinoImagen, bmp, 100);

                    pct.Image = imgAjustada;

                    bmp.Dispose();
                    bmp = null;

                    // The source folder is remembered only the first time, while the parameter is
                    // still empty.
                    if (param.FichaOrigenFoto == "")
                    {
                        param.FichaOrigenFoto = Path.GetDirectoryName(f.SelectImage);
                        param.Salvar();
                    }
                    if (Configuracion.Instance().RemoteImages)
                    {
                        // Starts uploadImage.exe from the program folder, minimized, with the
                        // server and lot as arguments, and does not wait for it to finish.
                        ProcessStartInfo info = new ProcessStartInfo(Application.StartupPath + "\\uploadImage.exe");
                        info.WindowStyle = ProcessWindowStyle.Minimized;
                        info.Arguments = Configuracion.Instance().Servidor + " " + noLote.ToString();
                        Process.Start(info);
                    }

                    lblPictureMsg.Visible = false;

                    // Status icons come from imageList1 by the TipoImgFoto index: 0 for a saved
                    // photo, 1 for a missing one.
                    if (tipo == (short)TipoFoto.ConDNI)
                        pctBtnFotoConDNI.Image = imageList1.Images[(int)TipoImgFoto.imgGrabada];
                    else
                        pctBtnFotoSinDNI.Image = imageList1.Images[(int)TipoImgFoto.imgGrabada];
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            f = null;
            param = null;
        }

        /// <summary>
        /// Finds the record's photo of the given type in its folder and shows it. The first
        /// matching file wins. A ".coming" extension only produces a "being received" message. A
        /// file that fails to load shows the error text, and no file at all shows a "no image" text
        /// plus the missing-photo icon.
        /// </summary>
        private void MostrarImagen(DataComprasItem ficha, short tipo)
        {
            string carpeta = Application.StartupPath + "\\Images\\" + imgCarpeta;
            PictureBox pct = pctFoto;
            if (tipo == (short)TipoFoto.SinDNI)
            {
                pct = pctFotoSinDNI;
                carpeta += "SinNIF\\";
            }

            pct.Image = null;
            string[] archivos = null;
            try
            {
                // The file name is built from the configured store code, not the almacen field. If
                // the folder is missing, the exception is dropped and archivos stays null, which
                // is handled as "no image". A null Tag leaves the number part of the pattern
                // empty.
                archivos = Directory.GetFiles(carpeta, "*Ficha_" + Configuracion.Instance().Cod_Empresa.ToString()
                     + "." + ficha.Periodo.ToString() + "." + txtNoRegistro.Tag?.ToString() + ".*");
            }
            catch (Exception)
            {
             
            }
            
            if (archivos != null && archivos.Length > 0)
            {
                if (System.IO.Path.GetExtension(archivos[0]) == ".coming")
                {
                    lblPictureMsg.Text = "El archivo de imagen se está recibiendo en estos momentos.\n\rSi desea ver la imagen espere unos minutos y cargue nuevamente la ficha.";
                }
                else
                {
                    try
                    {
                        // The path is passed to PictureBox.Load with forward slashes.
                        pct.Load(archivos[0].Replace('\\', '/'));
                        lblPictureMsg.Visible = false;

                        if (tipo == (short)TipoFoto.ConDNI)
                            pctBtnFotoConDNI.Image = imageList1.Images[(int)TipoImgFoto.imgGrabada];
                        else
                            pctBtnFotoSinDNI.Image = imageList1.Images[(int)TipoImgFoto.imgGrabada];
                    }
                    catch (Exception ex)
                    {
                        lblPictureMsg.Text = "Error cargardo la image. (" + ex.Message + ")";
                    }
                }
            }
            else
            {
                lblPictureMsg.Text = "Aún no se ha establecido ninguna imagen a esta ficha";
                if (tipo == (short)TipoFoto.ConDNI)
                    pctBtnFotoConDNI.Image = imageList1.Images[(int)TipoImgFoto.imgSinGrabar];
                else
                    pctBtnFotoSinDNI.Image = imageList1.Images[(int)TipoImgFoto.imgSinGrabar];
                pct.Image = null;
            }
            // Re-parenting the label makes it draw over whichever picture box was just handled,
            // and its Location becomes relative to that box.
            lblPictureMsg.Parent = pct;
            archivos = null;
        }

        /// <summary>
        /// Returns the folder unchanged when it exists or is not a drive-letter path ("X:\...").
        /// Otherwise it tries the same path on drives D through Z and returns the first that
        /// exists, falling back to the original. For example, a missing "E:\Fotos" leads to checks
        /// of "D:\Fotos", "E:\Fotos", "F:\Fotos" and so on.
        /// </summary>
        private string BuscarOrigenImagen(string carpeta)
        {
            if (Directory.Exists(carpeta))
            {
                return carpeta;
            }
            else if (carpeta.IndexOf(":\\") == 1)
            {
                string cadena = carpeta.Substring(1);
                for (char i = 'D'; i <= 'Z'; i++)
                {
                    string c = i.ToString() + cadena;
                    if (Directory.Exists(c))
                    {
                        return c;
                    }
                }
                return carpeta;
            }
            else
            {
                return carpeta;
            }
        }

        /// <summary>
        /// Ends a cell edit, marks the record modified and refreshes the state. Editing Peso (1) or
        /// Precio (2) recomputes the amount, while editing Importe (3) derives the price back from
        /// amount and weight.
        /// </summary>
        private void dgvResumenTipo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            cellBeginEdit = false;
            datosModificados = true;
            if (State == EstadoForm.Mostrando)
                State = EstadoForm.Editando;
            else
                EstadoBotones();

            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                CalcularImporteFilaActual();
            else if (e.ColumnIndex == 3)
                CalcularPrecioFilaActual();
        }

        /// <summary>
        /// While the grid or one of its cells is being edited, Return moves one cell to the right.
        /// From the last column it jumps to Peso in the next row, and from the last row it wraps to
        /// row 0, so the Tipo column is skipped. If the move throws, the exception is dropped, and
        /// the key is still consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (dgvResumenTipo.Focused || cellBeginEdit)
            {
                if (keyData == Keys.Return)
                {
                    DataGridViewCell c = dgvResumenTipo.CurrentCell;
                    int i = c.ColumnIndex;
                    int j = c.RowIndex;

                    if (i == dgvResumenTipo.Columns.Count - 1)
                    {
                        // Rows.Count includes the new row. With two data rows, Return on the new
                        // row's Importe cell goes back to row 0, column 1.
                        if (j == dgvResumenTipo.Rows.Count - 1)
                        {
                            c = dgvResumenTipo.Rows[0].Cells[1];
                        }
                        else
                        {
                            c = dgvResumenTipo.Rows[j + 1].Cells[1];
                        }
                    }
                    else
                    {
                        c = dgvResumenTipo.Rows[j].Cells[i + 1];
                    }
                    try
                    {
                        dgvResumenTipo.CurrentCell = c;
                    }
                    catch (Exception) { }
                    return true;
                }
            }

            // Function keys act only while the current grid row has no uncommitted edits.
            // Otherwise they fall through to the default handling.
            if (!dgvResumenTipo.IsCurrentRowDirty)
            {
                if (keyData == Keys.F2)
                {
                    Nuevo();
                    return true;
                }
                else if (keyData == Keys.F3)
                {
                    Buscar();
                    return true;
                }
                else if (keyData == Keys.F8)
                {
                    // Checks Enabled itself because the click handler, called directly, does not.
                    if (btnImprimir.Enabled)
                        btnImprimir_Click(null, null);
                    return true;
                }
                else if (keyData == Keys.F9)
                {
                    Aceptar();
                    return true;
                }
                else if (keyData == Keys.F12)
                {
                    Cancelar();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Marks a cell edit in progress and leaves display state. Starting to edit weight, price
        /// or amount in a row with no type fills in the first material, its price and the computed
        /// amount, so that RowValidating and the save find a type.
        /// </summary>
        private void dgvResumenTipo_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            cellBeginEdit = true;
            if (State == EstadoForm.Mostrando)
                State = EstadoForm.Editando;

            if (e.ColumnIndex > 0 && dgvResumenTipo["Tipo", e.RowIndex].Value == null)
            {
                Material material = (Material)((DataGridViewComboBoxColumn)dgvResumenTipo.Columns["Tipo"]).Items[0];
                dgvResumenTipo["Tipo", e.RowIndex].Value = material;

                dgvResumenTipo.CurrentRow.Cells["Precio"].Value = material.Precio;
                CalcularImporteFilaActual();
            }
        }

        /// <summary>
        /// Button states are derived from State and datosModificados alone. FichaSoloLectura also
        /// sets Eliminar and Cambiar, so whichever of the two runs last decides those buttons.
        /// </summary>
        private void EstadoBotones()
        {
            btnEliminar.Enabled = State != EstadoForm.Agregando;
            btnAceptar.Enabled = datosModificados;
            btnCancelar.Enabled = datosModificados;

            btnCambiar.Enabled = State != EstadoForm.Agregando;
            btnImprimir.Enabled = State == EstadoForm.Mostrando;

        }

        /// <summary>
        /// Up arrow moves focus to the previous control by sending Shift+Tab. The key itself is not
        /// marked handled.
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
        }

        /// <summary>
        /// The first change in display state switches to Editando, and the State setter refreshes
        /// the buttons. In the other states the flag is raised once and the buttons refreshed.
        /// Programmatic Text changes land here too.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (State == EstadoForm.Mostrando)
            {
                datosModificados = true;
                State = EstadoForm.Editando;
            }
            else if (datosModificados == false)
            {
                datosModificados = true;
                EstadoBotones();
            }
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            Nuevo();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Buscar();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Aceptar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Cancelar();
        }

        private void btnCambiar_Click(object sender, EventArgs e)
        {
            AgregarImagen(tipoFotoActiva);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region Properties

        /// <summary>
        /// Every assignment refreshes the buttons, even when the value does not change.
        /// </summary>
        private EstadoForm State
        {
            get { return state; }
            set
            {
                state = value;
                EstadoBotones();
            }
        }

        #endregion
        /// <summary>
        /// The grid reuses its editing controls, so each handler is removed before being added
        /// again to avoid firing twice. Peso and Precio get the numeric key filter, while Importe
        /// gets none. For the Tipo combo, the cell's material is selected while the change handler
        /// is detached, so showing the editor does not overwrite the row's price.
        /// </summary>
        private void dgvResumenTipo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int i = dgvResumenTipo.CurrentCell.ColumnIndex;
            if (i == 1 || i == 2)
            {
                ((TextBox)e.Control).KeyPress -= new KeyPressEventHandler(TextGrid_KeyPress);
                ((TextBox)e.Control).KeyPress += new KeyPressEventHandler(TextGrid_KeyPress);
            }
            else if (i == 0)
            {
                ((ComboBox)e.Control).SelectedIndexChanged -= new EventHandler(ComboTipo_SelectedIndexChanged);
                if (dgvResumenTipo.CurrentCell.Value != null)
                    ((ComboBox)e.Control).SelectedItem = BuscarMaterial(dgvResumenTipo.CurrentCell.Value);
                ((ComboBox)e.Control).SelectedIndexChanged += new EventHandler(ComboTipo_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Allows digits, Backspace and a single decimal separator. A '.' or ',' becomes ',' when
        /// the text has none yet; later separators, like any other key, are dropped. Typing "12.5"
        /// therefore yields "12,5".
        /// </summary>
        private void TextGrid_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                if (((TextBox)sender).Text.IndexOf(",") == -1)
                {
                    e.KeyChar = ',';
                }
                else
                {
                    e.Handled = true;
                    e.KeyChar = Convert.ToChar(0);
                }
            }
            else if (!Char.IsNumber(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
                e.KeyChar = Convert.ToChar(0);
            }
        }

        /// <summary>
        /// Runs only for a current row with uncommitted edits, and checks type, then price, then
        /// weight. On the first failure it shows a message, moves the current cell to the offending
        /// column and cancels leaving the row. An empty price or weight is set to 0.
        /// </summary>
        private void dgvResumenTipo_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dgvResumenTipo.CurrentRow != null && dgvResumenTipo.IsCurrentRowDirty)
            {
                if (dgvResumenTipo.CurrentRow.Cells["Tipo"].Value == null)
                {
                    MessageBox.Show("Se esperaba un tipo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dgvResumenTipo.CurrentCell = dgvResumenTipo.CurrentRow.Cells["Tipo"];
                    e.Cancel = true;
                }
                else if (dgvResumenTipo.CurrentRow.Cells["Precio"].Value == null
                   || dgvResumenTipo.CurrentRow.Cells["Precio"].Value.ToString() == ""
                   || dgvResumenTipo.CurrentRow.Cells["Precio"].Value.ToString() == "0")
                {
                    MessageBox.Show("Se esperaba un precio.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dgvResumenTipo.CurrentCell = dgvResumenTipo.CurrentRow.Cells["Precio"];
                    e.Cancel = true;
                    dgvResumenTipo.CurrentRow.Cells["Precio"].Value = 0;
                }
                else if (dgvResumenTipo.CurrentRow.Cells["Peso"].Value == null
                    || dgvResumenTipo.CurrentRow.Cells["Peso"].Value.ToString() == ""
                    || dgvResumenTipo.CurrentRow.Cells["Peso"].Value.ToString() == "0")
                {
                    MessageBox.Show("Se esperaba un peso.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dgvResumenTipo.CurrentCell = dgvResumenTipo.CurrentRow.Cells["Peso"];
                    e.Cancel = true;
                    dgvResumenTipo.CurrentRow.Cells["Peso"].Value = 0;
                }
            }
        }

        /* el material de una celda Tipo: Material, su codigo o, bajo Mono, el texto elegido en la lista */
        private Material BuscarMaterial(object valor)
        {
            // Compares as text, so an integer code, a string code or a description all match. The
            // first item in combo order wins, and no match returns null.
            foreach (Material mat in ((DataGridViewComboBoxColumn)dgvResumenTipo.Columns["Tipo"]).Items)
                if (mat.Codigo.ToString() == valor.ToString() || mat.Descripcion == valor.ToString())
                    return mat;
            return null;
        }

        /// <summary>
        /// True when another row, excluding the current row and the last (new) row, already has the
        /// given type code. It assumes the Tipo values there parse as integers.
        /// </summary>
        private bool ExisteTipo(int Tipo)
        {
            for (int i = 0; i < dgvResumenTipo.Rows.Count - 1; i++)
            {
                if (i != dgvResumenTipo.CurrentCell.RowIndex
                    && dgvResumenTipo["Tipo", i].Value != null
                    && int.Parse(dgvResumenTipo["Tipo", i].Value.ToString()) == Tipo)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Delete on a saved, editable row selects it, asks for confirmation and removes it.
        /// RowsRemoved then recomputes the totals.
        /// </summary>
        private void dgvResumenTipo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete
                && !dgvResumenTipo.CurrentRow.IsNewRow
                && !dgvResumenTipo.CurrentRow.ReadOnly)
            {
                dgvResumenTipo.CurrentRow.Selected = true;
                if (DialogResult.Yes == MessageBox.Show("¿Esta seguro desea eliminar la fila actual.?", "Confirmación",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    dgvResumenTipo.Rows.Remove(dgvResumenTipo.CurrentRow);
                    datosModificados = true;
                    if (State == EstadoForm.Mostrando)
                        State = EstadoForm.Editando;
                }
            }
        }

        /// <summary>
        /// After confirmation, deletes the record and then moves its photo files into Images_Bajas,
        /// adding a suffix built from the current time. The plain file goes to the Images_Bajas
        /// root, and the underscore-prefixed copy goes under the same relative folder there. An
        /// image error is shown without stopping the reset to a blank record, while a failed delete
        /// skips the reset.
        /// </summary>
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("¿Esta seguro desea eliminar la ficha actual.?", "Confirmación",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning))
            {
                try
                {
                    DataParametros p = new DataParametros();
                    p.Cargar();
                    DataCompras c = new DataCompras();
                    c.Eliminar(almacen, periodo, int.Parse(txtNoRegistro.Tag.ToString()));
                    try
                    {
                        // The current time as an OLE Automation date with commas removed, so a
                        // value printed as "123,25" gives ".12325".
                        string addDate = "." + DateTime.Now.ToOADate().ToString().Replace(",", "");
                        string nombreImagen = "Ficha_" + almacen.ToString() + "." + periodo.ToString() + "." + txtNoRegistro.Tag + ".JPG";
                        if (File.Exists(Application.StartupPath + "\\Images\\" + imgCarpeta + nombreImagen))
                        {
                            Directory.CreateDirectory(Application.StartupPath + "\\Images_Bajas\\");
                            System.IO.File.Copy(Application.StartupPath + "\\Images\\" + imgCarpeta + nombreImagen,
                                Application.StartupPath + "\\Images_Bajas\\" + nombreImagen + addDate);
                            System.IO.File.Delete(Application.StartupPath + "\\Images\\" + imgCarpeta + nombreImagen);
                        }
                        if (File.Exists(Application.StartupPath + "\\Images\\" + imgCarpeta + "_" + nombreImagen))
                        {
                            Directory.CreateDirectory(Application.StartupPath + "\\Images_Bajas\\" + imgCarpeta);
                            System.IO.File.Copy(Application.StartupPath + "\\Images\\" + imgCarpeta + "_" + nombreImagen,
                                Application.StartupPath + "\\Images_Bajas\\" + imgCarpeta + "_" + nombreImagen + addDate);
                            System.IO.File.Delete(Application.StartupPath + "\\Images\\" + imgCarpeta + "_" + nombreImagen);
                        }
                    }
                    catch (Exception ex)
                    { MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    Nuevo();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void dgvResumenTipo_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            CalcularPrecioPeso();
        }

        /* bajo Mono no hay RowValidated; al salir de la fila ya estan en ella los valores tecleados */
        private void dgvResumenTipo_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            CalcularImporteFilaActual();
            CalcularPrecioPeso();
        }

        /// <summary>
        /// Adds up Importe and Peso over every row with a price, treating empty cells as 0. Rows
        /// with weights 10 and 5 and amounts 300 and 100 give a total price of 400 and a total
        /// weight of 15. The totals are written unformatted.
        /// </summary>
        private void CalcularPrecioPeso()
        {
            decimal precioTotal = new decimal(), pesoTotal = new decimal();
            foreach (DataGridViewRow row in dgvResumenTipo.Rows)
            {
                if (row.Cells["Precio"].Value != null)
                {
                    decimal peso = row.Cells["Peso"].Value == null ? 0 : decimal.Parse(row.Cells["Peso"].Value.ToString());
                    decimal importe = row.Cells["Importe"].Value == null ? 0 : decimal.Parse(row.Cells["Importe"].Value.ToString());
                    precioTotal += importe;
                    pesoTotal += peso;
                }
            }
            txtPrecioTotal.Text = precioTotal.ToString();
            txtPesoTotal.Text = pesoTotal.ToString();
        }

        /// <summary>
        /// Keeps the totals in step when rows are removed by the key handler or the grid.
        /// </summary>
        private void dgvResumenTipo_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalcularPrecioPeso();
        }

        /// <summary>
        /// Read-only rows (from tickets or a closed lot) are never deleted. Any other row is
        /// deleted only after confirmation, and the deletion then counts as an edit.
        /// </summary>
        private void dgvResumenTipo_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (!dgvResumenTipo.CurrentRow.ReadOnly
                && DialogResult.Yes == MessageBox.Show("¿Esta seguro desea eliminar la fila actual.?", "Confirmación",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                datosModificados = true;
                if (State == EstadoForm.Mostrando)
                    State = EstadoForm.Editando;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void frmFichaCompra_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// A print window showing another register or period is closed first, and its FormClosed
        /// handler sets frmImprimir to null so a new one is created. A matching window is restored
        /// and focused instead. It reads the number from the Tag, so it needs a saved record.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (frmImprimir != null && (frmImprimir.NoRegistro != int.Parse(this.txtNoRegistro.Tag.ToString()) || frmImprimir.NoPeriodo != periodo))
                frmImprimir.Close();
            if (frmImprimir == null)
            {
                frmImprimir = new frmFichaPolicial();
                frmImprimir.NoLote = noLote;
                frmImprimir.NoPeriodo = periodo;
                frmImprimir.NoRegistro = int.Parse(this.txtNoRegistro.Tag.ToString());
                frmImprimir.FormClosed += new FormClosedEventHandler(frmImprimir_FormClosed);
                frmImprimir.MdiParent = this.MdiParent;
            }
            frmImprimir.WindowState = FormWindowState.Normal;
            frmImprimir.Show();
            frmImprimir.Focus();
        }

        /// <summary>
        /// Pairs with the check above: once null, the next print creates a new window.
        /// </summary>
        private void frmImprimir_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmImprimir.Dispose();
            frmImprimir = null;
        }

        /// <summary>
        /// Selects the whole date on entry so that typing replaces it.
        /// </summary>
        private void mtxtFecha_Enter(object sender, EventArgs e)
        {
            mtxtFecha.Focus();
            mtxtFecha.SelectAll();
        }

        private void mtxtFecha_Leave(object sender, EventArgs e)
        {
            // The mask uses a space as prompt, so an empty date trims to "/  /". An empty date is
            // replaced with the current date.
            if (mtxtFecha.Text.Trim() == "/  /")
            {
                mtxtFecha.Text = DateTime.Now.ToString();
            }
        }

        private void txtTelefono_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Choosing another type copies that material's default price into the row and recomputes
        /// its amount.
        /// </summary>
        private void ComboTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvResumenTipo.CurrentRow.Cells["Precio"].Value = ((Material)((DataGridViewComboBoxEditingControl)sender).SelectedItem).Precio;
            CalcularImporteFilaActual();
        }

        /// <summary>
        /// Amount is weight times price, rounded to 2 decimals, with empty cells counting as 0. For
        /// example, 3.456 g at 20 gives 69.12.
        /// </summary>
        private void CalcularImporteFilaActual()
        {
            if (dgvResumenTipo.CurrentRow != null)
            {
                decimal peso = dgvResumenTipo.CurrentRow.Cells["Peso"].Value == null ? 0 : decimal.Parse(dgvResumenTipo.CurrentRow.Cells["Peso"].Value.ToString());
                decimal precio = dgvResumenTipo.CurrentRow.Cells["Precio"].Value == null ? 0 : decimal.Parse(dgvResumenTipo.CurrentRow.Cells["Precio"].Value.ToString());

                dgvResumenTipo.CurrentRow.Cells["Importe"].Value = Math.Round(precio * peso, 2);
            }
        }

        /// <summary>
        /// Price is derived as amount divided by weight and stored as a float. With a weight of 0
        /// the price is left unchanged. For example, 100 over 8 g gives 12.5.
        /// </summary>
        private void CalcularPrecioFilaActual()
        {
            if (dgvResumenTipo.CurrentRow != null)
            {
                decimal peso = dgvResumenTipo.CurrentRow.Cells["Peso"].Value == null ? 0 : decimal.Parse(dgvResumenTipo.CurrentRow.Cells["Peso"].Value.ToString());
                decimal importe = dgvResumenTipo.CurrentRow.Cells["Importe"].Value == null ? 0 : decimal.Parse(dgvResumenTipo.CurrentRow.Cells["Importe"].Value.ToString());

                if (peso != 0)
                    dgvResumenTipo.CurrentRow.Cells["Precio"].Value = (float)(importe / peso);
            }
        }

        /// <summary>
        /// Entering a row whose first column (Tipo) is empty, as with the new row, preselects the
        /// first material and its price when the combo has items, and starts the weight at 0.
        /// </summary>
        private void dgvResumenTipo_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvResumenTipo[0, e.RowIndex].Value == null)
            {
                if (dgvResumenTipo["Tipo", e.RowIndex].Value == null && ((DataGridViewComboBoxColumn)dgvResumenTipo.Columns["Tipo"]).Items.Count > 0)
                {
                    Material material = (Material)((DataGridViewComboBoxColumn)dgvResumenTipo.Columns["Tipo"]).Items[0];
                    dgvResumenTipo["Tipo", e.RowIndex].Value = material;
                    dgvResumenTipo["Precio", e.RowIndex].Value = material.Precio;
                }
                dgvResumenTipo["Peso", e.RowIndex].Value = 0m;
            }
        }

        private void dgvResumenTipo_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Locks or unlocks the text fields, the photo, delete and address buttons, and every grid
        /// row. Nuevo, Buscar, Aceptar and Cancelar are not touched here.
        /// </summary>
        private void FichaSoloLectura(bool value)
        {
            txtNombre.ReadOnly = value;
            txtApellidos.ReadOnly = value;
            txtDNI.ReadOnly = value;
            mtxtFecha.ReadOnly = value;
            txtTelefono.ReadOnly = value;
            txtDescripcionJoya.ReadOnly = value;
            txtDetalleCompra.ReadOnly = value;
            btnCambiar.Enabled = !value;
            btnEliminar.Enabled = !value;
            btnModificarDomicilio.Enabled = !value;
            foreach (DataGridViewRow fila in dgvResumenTipo.Rows)
            {
                fila.ReadOnly = value;
            }
        }

        /// <summary>
        /// When tickets are enabled, the ticket dialog opens. A chosen ticket sets the postal code,
        /// and sets the date only if it is not earlier than the date returned for the previous lot.
        /// Its non-ignored lines become grid rows, the totals are computed and the rows locked.
        /// Cancelling makes the form read-only unless records without a ticket are allowed.
        /// </summary>
        private void CargarTicket()
        {
            if (Configuracion.Instance().Habilitarticket)
            {
                frmListTickets f = new frmListTickets();

                if (f.ShowDialog() == DialogResult.OK)
                {
                    ticket = f.SelTicket;
                    if (ticket.Fecha >= DataControlLote.Instance().getFechaLote(noLote - 1, 1))
                        mtxtFecha.Text = ticket.Fecha.ToShortDateString();
                    domicilio.CodigoPostal = ticket.CodigoPostal;
                    foreach (DataTicketLinea lin in ticket.Detalles)
                    {
                        if (!lin.IgnorarEnFicha)
                        {
                            decimal precio = new decimal();
                            if (lin.Peso != 0)
                            {
                                // Unit price is amount over weight: 150 over 6 g gives 25. A zero
                                // weight leaves the price at 0.
                                precio = lin.Importe / lin.Peso;
                            }
                            dgvResumenTipo.Rows.Add(new object[] { BuscarMaterial(lin.Tipo), lin.Peso, precio, lin.Importe });
                        }
                    }
                    CalcularPrecioPeso();
                    foreach (DataGridViewRow fila in dgvResumenTipo.Rows)
                    {
                        fila.ReadOnly = true;
                    }
                }
                else
                {
                    if (!Configuracion.Instance().PermitirFichaSinTicket)
                        FichaSoloLectura(true);
                }
                f = null;
            }
        }

        /// <summary>
        /// With unsaved changes, answering No keeps the form open.
        /// </summary>
        private void frmFichaCompra_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (datosModificados
                && DialogResult.No == MessageBox.Show("¿Está seguro que desea cancelar los cambios realizados?",
                    "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                {
                    e.Cancel = true;
                }
            
        }

        private void pctBtnFotoConDNI_Click(object sender, EventArgs e)
        {
            CambiarVistaFoto((short)TipoFoto.ConDNI);       
        }

        private void pctBtnFotoSinDNI_Click(object sender, EventArgs e)
        {            
            CambiarVistaFoto((short) TipoFoto.SinDNI);      
        }

        /// <summary>
        /// Does nothing unless photos without ID are enabled. A vista of 0 toggles between the two
        /// types, for example from 1 (with ID) to 2; any other value selects that type. It then
        /// shows the matching picture box, relabels btnCambiar and puts the active label in bold.
        /// </summary>
        private void CambiarVistaFoto(short vista)
        {
            if (Configuracion.Instance().ActivarFotosSinNIF)
            { 
                if (vista == 0)
                tipoFotoActiva = tipoFotoActiva == (short)TipoFoto.ConDNI ? (short)TipoFoto.SinDNI : (short)TipoFoto.ConDNI;
                else 
                tipoFotoActiva = vista;
            
                if (tipoFotoActiva == (short)TipoFoto.ConDNI)
                {    
                    pctFoto.Visible = true;
                    pctFotoSinDNI.Visible = false;
                    btnCambiar.Text = "Cambiar foto Con DNI";
                    lblConDNI.Font = new Font(lblConDNI.Font, FontStyle.Bold);
                    lblSinDNI.Font = new Font(lblSinDNI.Font, FontStyle.Regular);
                }
                else 
                { 
                    pctFoto.Visible = false;
                    pctFotoSinDNI.Visible = true; 
                    btnCambiar.Text = "Cambiar foto Sin DNI";
                    lblConDNI.Font = new Font(lblConDNI.Font, FontStyle.Regular);
                    lblSinDNI.Font = new Font(lblSinDNI.Font, FontStyle.Bold);
                }
            }           
        }

        /// <summary>
        /// Clicking the photo, like the message label below, toggles between the two photos.
        /// </summary>
        private void pctFoto_Click(object sender, EventArgs e)
        {
            CambiarVistaFoto(0);
        }

        private void pctFotoSinDNI_Click(object sender, EventArgs e)
        {
            CambiarVistaFoto(0);
        }

        private void lblPictureMsg_Click(object sender, EventArgs e)
        {
            CambiarVistaFoto(0);
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The dialog gets the earlier records for this DNI and the DNI itself. Accepting it marks
        /// the record modified and moves focus on with Tab.
        /// </summary>
        private void btnModificarDomicilio_Click(object sender, EventArgs e)
        {
            domicilio.Direcciones = comprasHistorico;
            domicilio.NIF = txtDNI.Text;
            if (domicilio.ShowDialog() == DialogResult.OK)
            {
                datosModificados = true;
                EstadoBotones();
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Tag "0" means normal size. Zooming in moves the box left by as much as it widens, so the
        /// right edge stays fixed, and each step grows by one more pixel (1, 2, 3…). It stops once
        /// the width reaches the form width minus 20 or the height reaches the form height minus
        /// 20. Zooming out starts with 40-pixel steps that shrink by one while the height is above
        /// 190, then uses 1-pixel steps until the height is back to 150. DoEvents repaints each
        /// step.
        /// </summary>
        private void btnZoom_Click(object sender, EventArgs e)
        {
            PictureBox pictureImg = pctFotoSinDNI;
            int avance = 0;
            if (!pctFotoSinDNI.Visible)
                pictureImg = pctFoto;

            if (btnZoom.Tag.ToString() == "0")
            {
                avance = 1;
                while (pictureImg.Width < this.Width - 20 && pictureImg.Height < this.Height - 20)
                {
                    pictureImg.Left -= avance;
                    pictureImg.Width += avance;
                    pictureImg.Height += avance;
                    pictureImg.Refresh();
                    Application.DoEvents();
                    avance++;
                }
                btnZoom.Tag = "1";
                btnZoom.ImageIndex = 3;
            }
            else
            {
                avance = 40;
                while (pictureImg.Height > 150)
                {
                    pictureImg.Left += avance;
                    pictureImg.Width -= avance;
                    pictureImg.Height -= avance;
                    pictureImg.Refresh();
                    Application.DoEvents();
                    if (pictureImg.Height > 190)
                        avance--;
                    else avance = 1;
                    if (avance < 0)
                        avance = 1;
                }
                btnZoom.ImageIndex = 2;
                btnZoom.Tag = "0";
            }
        }

        /// <summary>
        /// Runs once the DNI field has passed validation, which normally happens when it loses
        /// focus.
        /// </summary>
        private void txtDNI_Validated(object sender, EventArgs e)
        {
            CargarDatosHistoricos();
        }

        /// <summary>
        /// Looks up earlier records only when the DNI differs from the last one looked up. Name,
        /// surname and phone are taken from the first record returned, or cleared when there is
        /// none. These Text changes also mark the record modified.
        /// </summary>
        private void CargarDatosHistoricos()
        {
            if (txtDNI.Text != dniHistorico)
            {
                DataCompras c = new DataCompras();
                comprasHistorico = c.getFichasxDNI(txtDNI.Text);
                dniHistorico = txtDNI.Text;
                if (comprasHistorico != null && comprasHistorico.Length > 0)
                {
                    txtNombre.Text = comprasHistorico[0].Nombre;
                    txtApellidos.Text = comprasHistorico[0].Apellidos;
                    txtTelefono.Text = comprasHistorico[0].Telefono;                   
                }
                else
                {
                    txtNombre.Text = string.Empty;
                    txtApellidos.Text = string.Empty;
                    txtTelefono.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Return moves on with Tab. Otherwise only the digits '0' to '9' and Backspace are
        /// accepted, within the field's 9-character limit.
        /// </summary>
        private void txtTelefono_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;

            }
            else if ((e.KeyChar < Convert.ToChar(Keys.D0) || e.KeyChar > Convert.ToChar(Keys.D9)) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
            
        }

    }
}
