/*
 * Runs the main MDI window of the purchase application: it handles login, chooses the active
 * store, applies per-user permissions to menus and toolbar, and opens each tool as a child window.
 * Startup and a store change share one path: frmMain_Load clears temporary files and shows the
 * login dialog, then calls CambiarDeAlmacen, which reloads configuration, parameters and
 * permissions before the UI is refreshed. Permissions live in PermisosU, keyed by the numeric Tag
 * of each menu item or toolbar button; the value 0 hides the item, 1 shows it disabled, and 2
 * shows it enabled. Most menu handlers reuse one already-open child found by its Name, or create
 * and show a new one. The store combo and CambiarDeAlmacen guard each other through flagCAlm, so
 * that changing the selection in code does not start a second store change.
 */
#region using
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Security;
#endregion
namespace CompraJoyas
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Set when the login dialog is cancelled, so that frmMain_Activated exits the application
        /// instead of leaving an empty shell open.
        /// </summary>
        bool AutoClose = false;
        /// <summary>
        /// Permission records for the current user and store, keyed by the integer stored in each
        /// control's Tag. CargarPermisos replaces this dictionary on every store change.
        /// </summary>
        Dictionary<int, Permiso> PermisosU;
        /// <summary>
        /// Re-entry guard shared by CargarComboAlmacenes and cboAlmacenes_SelectedIndexChanged.
        /// While it is true, selection changes made in code are ignored by the event handler.
        /// </summary>
        private bool flagCAlm = false;

        public frmMain()
         {
             InitializeComponent();
          }

        private void archivoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Dispatches toolbar clicks by button Name to the matching menu handler, so toolbar and
        /// menu share one code path. A name with no case does nothing.
        /// </summary>
        private void mainToolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Buttons are matched by Name, not by Tag, so renaming a button in the designer
            // silently disconnects it.
            switch (e.Button.Name)
            {
                case "tbMateriales":
                    {
                        materialesToolStripMenuItem_Click(null, null);
                        break;
                    }
                case "tbFichaCompra":
                    {
                        fichaCompraToolStripMenuItem_Click(null, null);
                        break;
                    }
                case "tbResumenCompra":
                    {
                        resumenComprasToolStripMenuItem_Click(null, null);
                        break;
                    }
                case "tbFichaPolicial":
                    {
                        fichaPolicialToolStripMenuItem_Click(null, null);
                        break;
                    }
                case "tbSalir":
                    {
                        salirToolStripMenuItem_Click(null, null);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Linear search of the MDI children by Name. It returns the first match, or null when none
        /// exists.
        /// </summary>
        private Form GetFormChild(string Name)
        {
            for (int i = 0; i < this.MdiChildren.Length; i++ )
            {
                if(this.MdiChildren[i].Name == Name)
                    return this.MdiChildren[i];
            }
            return null;
        }

        /// <summary>
        /// Startup sequence, and also the target of "Cambiar de Usuario", so it must be safe to run
        /// again while the form is open. Logging is configured first so later steps can write to
        /// the Logs folder beside the executable.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            Log.PathTarget = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + @"\Logs";
            Log.LogName = "ccj.Log";

            // Temporary cleanup runs before login, so it happens on every run and on every user
            // change as well.
            EliminarArchivosTemporales();
            MantenimientoFotos();

            frmLogin fLogin = new frmLogin();
            
            // Only a successful login continues to store setup. Cod_Empresa is read after the
            // dialog closes, so it reflects the store that login left in Configuracion.
            if (DialogResult.OK == fLogin.ShowDialog())
            {
                int codigo = Configuracion.Instance().Cod_Empresa;
                CambiarDeAlmacen(codigo);
                // The combo is filled after CambiarDeAlmacen so its selected entry matches the
                // store just loaded.
                CargarComboAlmacenes(); 
            }
            else
            {
                // Any other dialog result marks the form for exit; the actual Application.Exit
                // happens in frmMain_Activated.
                AutoClose = true;
            }
            fLogin.Dispose();
        }

        /// <summary>
        /// Switches the session to the given store and rebuilds everything that depends on it. It
        /// returns false only when open child windows could not all be closed; in that case the
        /// store is not changed. When the store is already current, the close and reload block is
        /// skipped, but parameters, permissions and the UI are still refreshed.
        /// </summary>
        private bool CambiarDeAlmacen(int Almacen)
        {
            if (Almacen != Configuracion.Instance().Cod_Empresa)
            {
                // Every child is asked to close first, because their data belongs to the old
                // store.
                foreach (Form child in this.MdiChildren)
                {
                    child.Close();
                }
                // A child that cancels its own closing stays open. The switch is then abandoned
                // before any configuration changes, and the caller can restore the previous
                // selection.
                if (this.MdiChildren.Length != 0)
                    return false;
                // The order matters: Cod_Empresa is set first, so the lot controller and the ini
                // loader both see the new store.
                Configuracion.Instance().Cod_Empresa = Almacen;
                DataControlLote.Instance().CambioEmpresa();
                Configuracion.Instance().CargarIni(Almacen);
            }

            this.WindowState = FormWindowState.Maximized;

            DataParametros prm = new DataParametros();
            prm.Cargar();
            CargarPermisos();
            // An empty NIF means the store parameters were never filled in, so the parameters
            // dialog is shown modally before work continues.
            if (prm.NIF == "")
            {
                frmParametros f = new frmParametros();
                f.ShowDialog();
                f.Dispose();
            }

            // A lot is initialised only when the lot controller allows it for the current store.
            if (DataControlLote.Instance().PermitirInicializarLote())
            {
                DataControlLote.Instance().InitLote();
            }

            this.Text = prm.NombreEmpresa;
            prm = null;
            // Permissions are applied after CargarPermisos, so the menus and toolbar reflect the
            // new user and store.
            updatePermisosMenu(this.MainMenuStrip.Items);
            updatePermisosToolbar();
            CrearTemporales();
            
            // Starts from the user default and then tries the "Ficha Compra..." item's own
            // permission. Lookup failures such as a missing item, missing Tag or missing key are
            // swallowed, so the default stands.
            int fichapermission = Configuracion.Instance().UserDefaultPermission;
            try
            {
                ToolStripMenuItem t = this.MainMenuStrip.Items["opcionesToolStripMenuItem1"] as ToolStripMenuItem;//Nivel Principal
                ToolStripItem m = t.DropDownItems["fichaCompraToolStripMenuItem1"];// Nivel 2
                Permiso p = PermisosU[int.Parse(m.Tag.ToString())];
                fichapermission = p.Valor;
            }
            catch (Exception)
            { }

            if (Configuracion.Instance().Habilitarticket)
                verificarTicketsPendientes();

            // Only full access (2) auto-opens the purchase form after a store change; hidden (0)
            // and read-only (1) do not.
            if (fichapermission == 2)
                this.fichaCompraToolStripMenuItem_Click(null, null);
            return true;
        }

        /// <summary>
        /// Walks the menu tree recursively and applies permissions to each menu item; separators
        /// are skipped. Children of an item whose value is 0 are not visited, because the hidden
        /// parent already hides them.
        /// </summary>
        private void updatePermisosMenu(ToolStripItemCollection mainMenu)
        {
            foreach (ToolStripItem menu in mainMenu)
            {
                if (menu is ToolStripMenuItem)
                {
                    ToolStripMenuItem m = menu as ToolStripMenuItem;
                    int res = setPermisosMenu(m);
                    if (m.DropDownItems.Count > 0 && res != 0)
                        updatePermisosMenu(m.DropDownItems);
                }
            }
            // This item is always hidden after the walk, whatever permission it was given.
            this.realizarIngresosToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Looks up the permission for one item by its numeric Tag and applies it. An item without
        /// Tag, with a non-numeric Tag or with no entry in PermisosU falls back to
        /// UserDefaultPermission. Any value other than 0 or 1 is treated as full access. The value
        /// is returned so the caller can decide whether to descend.
        /// </summary>
        private int setPermisosMenu(ToolStripItem menu)
        {
            int valor = Configuracion.Instance().UserDefaultPermission;
            try
            {
                Permiso p = this.PermisosU[int.Parse(menu.Tag.ToString())];
                valor = p.Valor;
            }
            catch (Exception)
            { }

            if (valor == 0){ menu.Visible = false; }
            else if (valor == 1) { menu.Visible = true; menu.Enabled = false; }
            else { menu.Visible = true; menu.Enabled = true; }
            return valor;
        }

        /// <summary>
        /// Applies the same permission rules to the toolbar. Separator buttons are skipped; only
        /// push buttons are affected. The buttons reuse the Tags of the matching menu items, so one
        /// permission controls both.
        /// </summary>
        private void updatePermisosToolbar()
        {
            foreach (ToolBarButton b in this.mainToolbar.Buttons)
            {
                if (b.Style == ToolBarButtonStyle.PushButton)
                {
                    int valor = Configuracion.Instance().UserDefaultPermission;
                    try
                    {
                        Permiso p = this.PermisosU[int.Parse(b.Tag.ToString())];
                        valor = p.Valor;
                    }
                    catch (Exception)
                    { }
                    // Unlike the menu code, a value outside 0 to 2 leaves the button unchanged
                    // instead of enabling it.
                    switch (valor)
                    {
                        case 0: 
                            {
                                b.Visible = false;
                                break;
                            }
                        case 1:
                            {
                                b.Visible = true; b.Enabled = false; break;
                            }
                        case 2:
                            {
                                b.Visible = true; b.Enabled = true; break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both "Salir" menu items and the tbSalir button end here.
            Application.Exit();           
        }

        /// <summary>
        /// Single-instance pattern used by most handlers: reuse the child whose Name matches, or
        /// create one under this MDI parent, then restore, show and focus it. Any exception is
        /// shown in an error box instead of leaving the handler.
        /// </summary>
        private void materialesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmTipoMaterial child = (frmTipoMaterial)FindForm(typeof(frmTipoMaterial).Name);

                if (child == null)
                {
                    child = new frmTipoMaterial();
                    child.MdiParent = this;
                }

                child.WindowState = FormWindowState.Normal;
                child.Show();
                child.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void fichaCompraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open_FichaCompra(0, 0, 0);     
        }

        /// <summary>
        /// Opens the purchase form, optionally loading one existing record. With tienda 0, as from
        /// the menu, it just shows the form. With a non-zero tienda, the record (tienda, periodo,
        /// noFicha) is loaded into the single instance after it is shown.
        /// </summary>
        public void Open_FichaCompra(int tienda, int periodo, int noFicha)
        {
            try
            {
                DataMateriales DM = new DataMateriales();
                // The purchase form is not opened until at least one material exists. The
                // materials editor is shown modally first so the user can create some.
                if (DM.Materiales.Count == 0)
                {                    
                    frmTipoMaterial  m = new frmTipoMaterial();
                    m.WindowState = FormWindowState.Normal;                    
                    m.ShowDialog();
                    m.Focus();
                    DM.Materiales = null;                    
                }

                // The count is checked again after the editor closes; if materials are still
                // empty, the method returns without opening anything.
                if (DM.Materiales.Count != 0)
                {
                    frmFichaCompra child = (frmFichaCompra)FindForm(typeof(frmFichaCompra).Name);

                    if (child == null)
                    {
                        child = new frmFichaCompra();
                        child.MdiParent = this;
                    }

                    child.WindowState = FormWindowState.Normal;
                    child.Show();

                    if (tienda != 0)
                    {
                        child.CargarDatos(tienda, periodo, noFicha);                        
                    }

                    child.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens frmResumenCompras in preview mode under the fixed Name "frmResumenComprasPreview".
        /// Because that name differs from the class name used by toolStripMenuItem2_Click, the
        /// preview and the non-preview summary can be open at the same time as two separate
        /// instances.
        /// </summary>
        private void resumenComprasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmResumenCompras child = (frmResumenCompras)FindForm("frmResumenComprasPreview");

                if (child == null)
                {
                    child = new frmResumenCompras();
                    child.Name = "frmResumenComprasPreview";
                    child.MdiParent = this;
                }

                child.Preview = true;
                child.WindowState = FormWindowState.Normal;
                child.Show();
                child.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "Cerrar Lote" handler: the same summary form with Preview false, found under its default
        /// class Name, so it never reuses the preview instance.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                frmResumenCompras child = (frmResumenCompras)FindForm(typeof(frmResumenCompras).Name);

                if (child == null)
                {
                    child = new frmResumenCompras();
                    child.MdiParent = this;
                }

                child.Preview = false;
                child.WindowState = FormWindowState.Normal;
                child.Show();
                child.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void fichaPolicialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmFichaPolicial child = (frmFichaPolicial)FindForm(typeof(frmFichaPolicial).Name);

                if (child == null)
                {
                    child = new frmFichaPolicial();
                    child.MdiParent = this;
                }

                child.WindowState = FormWindowState.Normal;
                child.Show();
                child.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void parametrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmParametros child = (frmParametros)FindForm(typeof(frmParametros).Name);

                if (child == null)
                {
                    child = new frmParametros();
                    child.MdiParent = this;
                }

                child.WindowState = FormWindowState.Normal;
                child.Show();
                child.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void informeProducciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmInformeProduccion child = (frmInformeProduccion)FindForm(typeof(frmInformeProduccion).Name);

                if (child == null)
                {
                    child = new frmInformeProduccion();
                    child.MdiParent = this;
                }

                child.WindowState = FormWindowState.Normal;
                child.Show();
                child.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the first MDI child whose Name equals formName, or null. The handlers cast the
        /// result to the expected form type, so two different form classes must never share a Name.
        /// </summary>
        private Form FindForm(string formName)
        {
            foreach (Form f in this.MdiChildren)
            {
                if (f.Name == formName)
                    return f;
            }
            return null;
        }

        /// <summary>
        /// The shared database connection is closed and cleared when the main window closes.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Configuracion.Instance().Conexion.Close();
            Configuracion.Instance().Conexion = null;
        }

        /// <summary>
        /// Runs the deferred exit requested by frmMain_Load after a cancelled login.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            if (AutoClose)
                Application.Exit();
        }

        /// <summary>
        /// Re-runs the whole startup sequence, including the login dialog. A cancelled login here
        /// also closes the application.
        /// </summary>
        private void cambiarAlmacenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.frmMain_Load(null, null);
        }

        private void realizarIngresosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmPrestamos child = (frmPrestamos)FindForm(typeof(frmPrestamos).Name);

                if (child == null)
                {
                    child = new frmPrestamos();
                    child.MdiParent = this;
                }

                child.WindowState = FormWindowState.Normal;
                child.Show();
                child.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void verSaldosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmVerSaldos child = (frmVerSaldos)FindForm(typeof(frmVerSaldos).Name);

                if (child == null)
                {
                    child = new frmVerSaldos();
                    child.MdiParent = this;
                }

                child.WindowState = FormWindowState.Normal;
                child.Show();
                child.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void resumenComprasXLoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmResumenComprasxLote child = (frmResumenComprasxLote)FindForm("frmResumenComprasxLote");

                if (child == null)
                {
                    child = new frmResumenComprasxLote();
                    child.MdiParent = this;
                }

                child.WindowState = FormWindowState.Normal;
                child.Show();
                child.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the permission dictionary for the logged-in user and the current store, dropping
        /// any previous set first. It must run after Cod_Empresa is set, or the old store's
        /// permissions would be loaded.
        /// </summary>
        private void CargarPermisos()
        {
            int idUser = Configuracion.Instance().IdSystemUser;
            AdminSeg seg = new AdminSeg();
            if (this.PermisosU != null)
            {
                this.PermisosU.Clear();
                this.PermisosU = null;
            }
            this.PermisosU = seg.getPermissionsByUser(idUser, Configuracion.Instance().Cod_Empresa);
            seg = null;
        }

        /// <summary>
        /// Fills the store combo with every store from the parameters table and selects the current
        /// one. The flag stops the SelectedIndexChanged events raised here from starting a store
        /// change.
        /// </summary>
        private void CargarComboAlmacenes()
        {
            
            if (!flagCAlm)
            {
                flagCAlm = true;
                DataParametros prm = new DataParametros();
                cboAlmacenes.Items.Clear();
                foreach (DataParametros empresa in prm.getPrmEmpresas())
                {
                    int idx = cboAlmacenes.Items.Add(empresa);
                    if (empresa.CodEmpresa == Configuracion.Instance().Cod_Empresa)
                        cboAlmacenes.SelectedIndex = idx;
                }
                // Display and value members are set after the items are added; the handler reads
                // CodEmpresa straight from the selected object, so it does not rely on
                // ValueMember.
                cboAlmacenes.DisplayMember = "NombreEmpresa";
                cboAlmacenes.ValueMember = "CodEmpresa";

                // With only one store, the combo is disabled because there is nothing to switch
                // to.
                cboAlmacenes.Enabled = cboAlmacenes.Items.Count > 1;
                // Tag keeps the last successfully applied index so a failed switch can roll back
                // to it.
                cboAlmacenes.Tag = cboAlmacenes.SelectedIndex;

                flagCAlm = false;
            }
        }

        /// <summary>
        /// Switches store when the user picks a different entry. For example: Tag is 0 (store A),
        /// the user picks index 2 (store B), and a child refuses to close. CambiarDeAlmacen returns
        /// false, SelectedIndex goes back to 0, and that nested event is ignored because flagCAlm
        /// is still true.
        /// </summary>
        private void cboAlmacenes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboAlmacenes.SelectedItem != null)
            {
                if (!flagCAlm)
                {
                    flagCAlm = true;
                    this.Cursor = Cursors.WaitCursor;
                    // The combo is disabled and the wait cursor shown while the switch runs; both
                    // are restored in every path below.
                    cboAlmacenes.Enabled = false;

                    try
                    {
                        if (CambiarDeAlmacen((cboAlmacenes.SelectedItem as DataParametros).CodEmpresa))
                        {
                            cboAlmacenes.Tag = cboAlmacenes.SelectedIndex;                            
                        }
                        else
                        {
                            cboAlmacenes.SelectedIndex = int.Parse(cboAlmacenes.Tag.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // After an error, the selection is reverted only when the configured store
                        // did not actually change. If the switch had already taken effect, the
                        // combo keeps showing the new store.
                        if (Configuracion.Instance().Cod_Empresa != (cboAlmacenes.SelectedItem as DataParametros).CodEmpresa)
                            cboAlmacenes.SelectedIndex = int.Parse(cboAlmacenes.Tag.ToString());
                    }

                    cboAlmacenes.Enabled = true;
                    this.Cursor = Cursors.Default;
                    flagCAlm = false;
                }
            }
        }

        private void editarTicketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open_frmToolFixTicket(Configuracion.Instance().Cod_Empresa, 0);
        }

        /// <summary>
        /// Opens the ticket correction tool. A non-zero noTicket loads that ticket for the given
        /// store before the window is shown; 0 just opens the tool, as the menu does.
        /// </summary>
        public void Open_frmToolFixTicket(int Tienda, int noTicket)
        {
            try
            {
                frmToolFixTicket child = (frmToolFixTicket)FindForm(typeof(frmToolFixTicket).Name);

                if (child == null)
                {
                    child = new frmToolFixTicket();
                    child.Name = "frmToolFixTicket";
                    child.MdiParent = this;
                }

                child.WindowState = FormWindowState.Normal;

                if (noTicket != 0)
                {
                    child.CargarTicket(Tienda, noTicket);
                }

                child.Show();
                child.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Warns about tickets that have no purchase record. Only the last entry of the returned
        /// list is checked: if its date is today, no warning appears, even when earlier entries are
        /// older. Dates are compared through their short-date strings, which compares calendar days
        /// only.
        /// </summary>
        private void verificarTicketsPendientes()
        {
            List<DataTicket> tl = new DataTicketsAdmin().getTicketsSinFicha(Configuracion.Instance().Cod_Empresa);
            
            if (tl != null && tl.Count > 0)
            {
                if (tl[tl.Count-1].Fecha.ToShortDateString() != DateTime.Today.ToShortDateString())
                 MessageBox.Show("Existen tickets pendientes por crearle ficha.", "¡ATENCION!" , MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            tl = null;
        }

        private void enviarDocsPoliciaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmEnviarDocs child = (frmEnviarDocs)FindForm(typeof(frmEnviarDocs).Name);

                if (child == null)
                {
                    child = new frmEnviarDocs();
                    child.MdiParent = this;
                }

                child.WindowState = FormWindowState.Normal;
                // The maximize box is turned off on each open, so reusing the instance keeps the
                // setting.
                child.MaximizeBox = false;
                child.Show();
                child.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Makes sure temp exists under the startup folder, then deletes and recreates
        /// temp\&lt;Cod_Empresa&gt;, so each store change starts with an empty per-store folder.
        /// Errors are ignored, so a locked file leaves the folder as it was.
        /// </summary>
        private void CrearTemporales()
        {
            try
            {
                if (!Directory.Exists(Application.StartupPath + "\\temp"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\temp");
                }
                if (Directory.Exists(Application.StartupPath + "\\temp\\" + Configuracion.Instance().Cod_Empresa))
                {
                    Directory.Delete(Application.StartupPath + "\\temp\\" + Configuracion.Instance().Cod_Empresa, true);
                }
                Directory.CreateDirectory(Application.StartupPath + "\\temp\\" + Configuracion.Instance().Cod_Empresa);
            }
            catch (Exception Ex)
            { 
                
            }
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
        }

        private void visorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmVisor child = (frmVisor)FindForm(typeof(frmVisor).Name);

                if (child == null)
                {
                    child = new frmVisor();
                    child.Name = "frmVisor";
                    child.MdiParent = this;
                }

                child.WindowState = FormWindowState.Normal;
                child.Show();
                child.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            try
            {
                frmControlLotes child = (frmControlLotes)FindForm(typeof(frmControlLotes).Name);

                if (child == null)
                {
                    child = new frmControlLotes();
                    child.Name = "frmControlLotes";
                    child.MdiParent = this;
                }

                child.WindowState = FormWindowState.Normal;
                child.Show();
                child.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the stored column layouts of the three grid views, so those grids start with
        /// their default columns.
        /// </summary>
        private void restablecerColumnasVisorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.DGViewFichaColumnsState.Clear();
            Properties.Settings.Default.DGViewTicketColumnsState.Clear();
            Properties.Settings.Default.DGViewRDepositoColumnsState.Clear();
        }

        private void visorTicketsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmVisorTickets child = (frmVisorTickets)FindForm(typeof(frmVisorTickets).Name);

                if (child == null)
                {
                    child = new frmVisorTickets();
                    child.Name = "frmVisorTickets";
                    child.MdiParent = this;
                }

                child.WindowState = FormWindowState.Normal;
                child.Show();
                child.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the Fichas folder under the user's ccj application-data directory with all its
        /// contents. On failure it only warns, and startup continues.
        /// </summary>
        private void EliminarArchivosTemporales()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ccj\\Fichas";

            try
            {
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("No fue posible eliminar los archivos temporales. Informe al administrador y continue con normalidad","Aviso",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Photo cleanup for closed lots runs at startup; any failure is ignored so it cannot block
        /// login.
        /// </summary>
        private void MantenimientoFotos()
        {
            try
            {
                new Mantenimiento().limpiarFotosLotesCerrados();
            }
            catch (Exception)
            { }
        }

        //frmClientesBloqueados
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            // Opened as a modal dialog and disposed after it closes, so there is no MDI child
            // instance to reuse.
            frmClientesBloqueados f = new frmClientesBloqueados();
            f.ShowDialog();
            f.Dispose();
        }

        private void exportarFichasHaciendaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same modal pattern as the blocked-clients dialog: a new instance each time, disposed
            // after it closes.
            frmExportar f = new frmExportar();
            f.ShowDialog();
            f.Dispose();
        }
    }
}
