using System.Resources;
namespace CompraJoyas
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.configuraciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materialesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.parámetrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cambiarAlmacenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restablecerColumnasVisorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.salirToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.opcionesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fichaCompraToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.cerrarLoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.resumenCompraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fichaPolicialToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.informeProducciónToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.resumenComprasXLoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enviarDocsPoliciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saldosCompraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.realizarIngresosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verSaldosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.herramientasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editarTicketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visorTicketsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportarFichasHaciendaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.archivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materialesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parametrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.salirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opcionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fichaCompraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.buscarToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.resumenComprasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fichaPolicialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informeProducciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainToolbar = new System.Windows.Forms.ToolBar();
            this.tbFichaCompra = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.tbFichaPolicial = new System.Windows.Forms.ToolBarButton();
            this.tbResumenCompra = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
            this.tbSalir = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cboAlmacenes = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configuraciónToolStripMenuItem,
            this.opcionesToolStripMenuItem1,
            this.saldosCompraToolStripMenuItem,
            this.herramientasToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(621, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // configuraciónToolStripMenuItem
            // 
            this.configuraciónToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.materialesToolStripMenuItem1,
            this.toolStripMenuItem7,
            this.parámetrosToolStripMenuItem,
            this.cambiarAlmacenToolStripMenuItem,
            this.restablecerColumnasVisorToolStripMenuItem,
            this.toolStripMenuItem3,
            this.salirToolStripMenuItem1});
            this.configuraciónToolStripMenuItem.Name = "configuraciónToolStripMenuItem";
            this.configuraciónToolStripMenuItem.Size = new System.Drawing.Size(85, 20);
            this.configuraciónToolStripMenuItem.Tag = "21";
            this.configuraciónToolStripMenuItem.Text = "Configuración";
            // 
            // materialesToolStripMenuItem1
            // 
            this.materialesToolStripMenuItem1.Name = "materialesToolStripMenuItem1";
            this.materialesToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
            this.materialesToolStripMenuItem1.Tag = "22";
            this.materialesToolStripMenuItem1.Text = "Materiales...";
            this.materialesToolStripMenuItem1.Click += new System.EventHandler(this.materialesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(206, 22);
            this.toolStripMenuItem7.Tag = "43";
            this.toolStripMenuItem7.Text = "Bloquear Cliente...";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // parámetrosToolStripMenuItem
            // 
            this.parámetrosToolStripMenuItem.Name = "parámetrosToolStripMenuItem";
            this.parámetrosToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.parámetrosToolStripMenuItem.Tag = "23";
            this.parámetrosToolStripMenuItem.Text = "Parámetros...";
            this.parámetrosToolStripMenuItem.Click += new System.EventHandler(this.parametrosToolStripMenuItem_Click);
            // 
            // cambiarAlmacenToolStripMenuItem
            // 
            this.cambiarAlmacenToolStripMenuItem.Name = "cambiarAlmacenToolStripMenuItem";
            this.cambiarAlmacenToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.cambiarAlmacenToolStripMenuItem.Tag = "24";
            this.cambiarAlmacenToolStripMenuItem.Text = "Cambiar de Usuario...";
            this.cambiarAlmacenToolStripMenuItem.Click += new System.EventHandler(this.cambiarAlmacenToolStripMenuItem_Click);
            // 
            // restablecerColumnasVisorToolStripMenuItem
            // 
            this.restablecerColumnasVisorToolStripMenuItem.Name = "restablecerColumnasVisorToolStripMenuItem";
            this.restablecerColumnasVisorToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.restablecerColumnasVisorToolStripMenuItem.Text = "Restablecer Columnas Visor";
            this.restablecerColumnasVisorToolStripMenuItem.Click += new System.EventHandler(this.restablecerColumnasVisorToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(203, 6);
            // 
            // salirToolStripMenuItem1
            // 
            this.salirToolStripMenuItem1.Name = "salirToolStripMenuItem1";
            this.salirToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
            this.salirToolStripMenuItem1.Tag = "25";
            this.salirToolStripMenuItem1.Text = "Salir";
            this.salirToolStripMenuItem1.Click += new System.EventHandler(this.salirToolStripMenuItem_Click);
            // 
            // opcionesToolStripMenuItem1
            // 
            this.opcionesToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fichaCompraToolStripMenuItem1,
            this.toolStripMenuItem5,
            this.cerrarLoteToolStripMenuItem,
            this.toolStripMenuItem6,
            this.toolStripMenuItem4,
            this.resumenCompraToolStripMenuItem,
            this.fichaPolicialToolStripMenuItem1,
            this.informeProducciónToolStripMenuItem1,
            this.resumenComprasXLoteToolStripMenuItem,
            this.enviarDocsPoliciaToolStripMenuItem});
            this.opcionesToolStripMenuItem1.Name = "opcionesToolStripMenuItem1";
            this.opcionesToolStripMenuItem1.Size = new System.Drawing.Size(63, 20);
            this.opcionesToolStripMenuItem1.Tag = "26";
            this.opcionesToolStripMenuItem1.Text = "Opciones";
            // 
            // fichaCompraToolStripMenuItem1
            // 
            this.fichaCompraToolStripMenuItem1.Name = "fichaCompraToolStripMenuItem1";
            this.fichaCompraToolStripMenuItem1.Size = new System.Drawing.Size(218, 22);
            this.fichaCompraToolStripMenuItem1.Tag = "35";
            this.fichaCompraToolStripMenuItem1.Text = "Ficha Compra...";
            this.fichaCompraToolStripMenuItem1.Click += new System.EventHandler(this.fichaCompraToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(218, 22);
            this.toolStripMenuItem5.Text = "Devoluciones a clientes...";
            this.toolStripMenuItem5.Visible = false;
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // cerrarLoteToolStripMenuItem
            // 
            this.cerrarLoteToolStripMenuItem.Name = "cerrarLoteToolStripMenuItem";
            this.cerrarLoteToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.cerrarLoteToolStripMenuItem.Tag = "27";
            this.cerrarLoteToolStripMenuItem.Text = "Cerrar Lote";
            this.cerrarLoteToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(218, 22);
            this.toolStripMenuItem6.Tag = "40";
            this.toolStripMenuItem6.Text = "Control de Lotes";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(215, 6);
            // 
            // resumenCompraToolStripMenuItem
            // 
            this.resumenCompraToolStripMenuItem.Name = "resumenCompraToolStripMenuItem";
            this.resumenCompraToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.resumenCompraToolStripMenuItem.Tag = "28";
            this.resumenCompraToolStripMenuItem.Text = "Resumen Compra...";
            this.resumenCompraToolStripMenuItem.Click += new System.EventHandler(this.resumenComprasToolStripMenuItem_Click);
            // 
            // fichaPolicialToolStripMenuItem1
            // 
            this.fichaPolicialToolStripMenuItem1.Name = "fichaPolicialToolStripMenuItem1";
            this.fichaPolicialToolStripMenuItem1.Size = new System.Drawing.Size(218, 22);
            this.fichaPolicialToolStripMenuItem1.Tag = "29";
            this.fichaPolicialToolStripMenuItem1.Text = "Ficha Policial...";
            this.fichaPolicialToolStripMenuItem1.Click += new System.EventHandler(this.fichaPolicialToolStripMenuItem_Click);
            // 
            // informeProducciónToolStripMenuItem1
            // 
            this.informeProducciónToolStripMenuItem1.Name = "informeProducciónToolStripMenuItem1";
            this.informeProducciónToolStripMenuItem1.Size = new System.Drawing.Size(218, 22);
            this.informeProducciónToolStripMenuItem1.Tag = "30";
            this.informeProducciónToolStripMenuItem1.Text = "Informe Producción...";
            this.informeProducciónToolStripMenuItem1.Click += new System.EventHandler(this.informeProducciónToolStripMenuItem_Click);
            // 
            // resumenComprasXLoteToolStripMenuItem
            // 
            this.resumenComprasXLoteToolStripMenuItem.Name = "resumenComprasXLoteToolStripMenuItem";
            this.resumenComprasXLoteToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.resumenComprasXLoteToolStripMenuItem.Tag = "34";
            this.resumenComprasXLoteToolStripMenuItem.Text = "Resumen Compras x Lote...";
            this.resumenComprasXLoteToolStripMenuItem.Click += new System.EventHandler(this.resumenComprasXLoteToolStripMenuItem_Click);
            // 
            // enviarDocsPoliciaToolStripMenuItem
            // 
            this.enviarDocsPoliciaToolStripMenuItem.Name = "enviarDocsPoliciaToolStripMenuItem";
            this.enviarDocsPoliciaToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.enviarDocsPoliciaToolStripMenuItem.Tag = "38";
            this.enviarDocsPoliciaToolStripMenuItem.Text = "Enviar Documentos a la Policia";
            this.enviarDocsPoliciaToolStripMenuItem.Click += new System.EventHandler(this.enviarDocsPoliciaToolStripMenuItem_Click);
            // 
            // saldosCompraToolStripMenuItem
            // 
            this.saldosCompraToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.realizarIngresosToolStripMenuItem,
            this.verSaldosToolStripMenuItem});
            this.saldosCompraToolStripMenuItem.Name = "saldosCompraToolStripMenuItem";
            this.saldosCompraToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
            this.saldosCompraToolStripMenuItem.Tag = "31";
            this.saldosCompraToolStripMenuItem.Text = "Saldos Compra";
            // 
            // realizarIngresosToolStripMenuItem
            // 
            this.realizarIngresosToolStripMenuItem.Name = "realizarIngresosToolStripMenuItem";
            this.realizarIngresosToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.realizarIngresosToolStripMenuItem.Tag = "32";
            this.realizarIngresosToolStripMenuItem.Text = "Realizar ingresos...";
            this.realizarIngresosToolStripMenuItem.Click += new System.EventHandler(this.realizarIngresosToolStripMenuItem_Click);
            // 
            // verSaldosToolStripMenuItem
            // 
            this.verSaldosToolStripMenuItem.Name = "verSaldosToolStripMenuItem";
            this.verSaldosToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.verSaldosToolStripMenuItem.Tag = "33";
            this.verSaldosToolStripMenuItem.Text = "Ver saldo Actual...";
            this.verSaldosToolStripMenuItem.Click += new System.EventHandler(this.verSaldosToolStripMenuItem_Click);
            // 
            // herramientasToolStripMenuItem
            // 
            this.herramientasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editarTicketToolStripMenuItem,
            this.visorToolStripMenuItem,
            this.visorTicketsToolStripMenuItem,
            this.exportarFichasHaciendaToolStripMenuItem});
            this.herramientasToolStripMenuItem.Name = "herramientasToolStripMenuItem";
            this.herramientasToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.herramientasToolStripMenuItem.Tag = "36";
            this.herramientasToolStripMenuItem.Text = "Herramientas";
            // 
            // editarTicketToolStripMenuItem
            // 
            this.editarTicketToolStripMenuItem.Name = "editarTicketToolStripMenuItem";
            this.editarTicketToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.editarTicketToolStripMenuItem.Tag = "37";
            this.editarTicketToolStripMenuItem.Text = "Corregir Ticket...";
            this.editarTicketToolStripMenuItem.Click += new System.EventHandler(this.editarTicketToolStripMenuItem_Click);
            // 
            // visorToolStripMenuItem
            // 
            this.visorToolStripMenuItem.Name = "visorToolStripMenuItem";
            this.visorToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.visorToolStripMenuItem.Tag = "39";
            this.visorToolStripMenuItem.Text = "Visor...";
            this.visorToolStripMenuItem.Click += new System.EventHandler(this.visorToolStripMenuItem_Click);
            // 
            // visorTicketsToolStripMenuItem
            // 
            this.visorTicketsToolStripMenuItem.Name = "visorTicketsToolStripMenuItem";
            this.visorTicketsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.visorTicketsToolStripMenuItem.Tag = "40";
            this.visorTicketsToolStripMenuItem.Text = "Visor Tickets...";
            this.visorTicketsToolStripMenuItem.Click += new System.EventHandler(this.visorTicketsToolStripMenuItem_Click);
            // 
            // exportarFichasHaciendaToolStripMenuItem
            // 
            this.exportarFichasHaciendaToolStripMenuItem.Name = "exportarFichasHaciendaToolStripMenuItem";
            this.exportarFichasHaciendaToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.exportarFichasHaciendaToolStripMenuItem.Tag = "44";
            this.exportarFichasHaciendaToolStripMenuItem.Text = "Exportar Fichas a Hacienda...";
            this.exportarFichasHaciendaToolStripMenuItem.Click += new System.EventHandler(this.exportarFichasHaciendaToolStripMenuItem_Click);
            // 
            // archivoToolStripMenuItem
            // 
            this.archivoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.materialesToolStripMenuItem,
            this.parametrosToolStripMenuItem,
            this.toolStripMenuItem1,
            this.salirToolStripMenuItem});
            this.archivoToolStripMenuItem.Name = "archivoToolStripMenuItem";
            this.archivoToolStripMenuItem.Size = new System.Drawing.Size(85, 20);
            this.archivoToolStripMenuItem.Text = "Configuración";
            this.archivoToolStripMenuItem.Click += new System.EventHandler(this.archivoToolStripMenuItem_Click);
            // 
            // materialesToolStripMenuItem
            // 
            this.materialesToolStripMenuItem.Name = "materialesToolStripMenuItem";
            this.materialesToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.materialesToolStripMenuItem.Text = "Materiales...";
            this.materialesToolStripMenuItem.Click += new System.EventHandler(this.materialesToolStripMenuItem_Click);
            // 
            // parametrosToolStripMenuItem
            // 
            this.parametrosToolStripMenuItem.Name = "parametrosToolStripMenuItem";
            this.parametrosToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.parametrosToolStripMenuItem.Text = "Parámetros...";
            this.parametrosToolStripMenuItem.Click += new System.EventHandler(this.parametrosToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(138, 6);
            // 
            // salirToolStripMenuItem
            // 
            this.salirToolStripMenuItem.Name = "salirToolStripMenuItem";
            this.salirToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.salirToolStripMenuItem.Text = "Salir";
            this.salirToolStripMenuItem.Click += new System.EventHandler(this.salirToolStripMenuItem_Click);
            // 
            // opcionesToolStripMenuItem
            // 
            this.opcionesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fichaCompraToolStripMenuItem,
            this.toolStripMenuItem2,
            this.buscarToolStripMenuItem,
            this.resumenComprasToolStripMenuItem,
            this.fichaPolicialToolStripMenuItem,
            this.informeProducciónToolStripMenuItem});
            this.opcionesToolStripMenuItem.Name = "opcionesToolStripMenuItem";
            this.opcionesToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.opcionesToolStripMenuItem.Text = "Opciones";
            // 
            // fichaCompraToolStripMenuItem
            // 
            this.fichaCompraToolStripMenuItem.Name = "fichaCompraToolStripMenuItem";
            this.fichaCompraToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.fichaCompraToolStripMenuItem.Text = "Ficha Compra...";
            this.fichaCompraToolStripMenuItem.Click += new System.EventHandler(this.fichaCompraToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(175, 22);
            this.toolStripMenuItem2.Text = "Cerrar Lote...";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // buscarToolStripMenuItem
            // 
            this.buscarToolStripMenuItem.Name = "buscarToolStripMenuItem";
            this.buscarToolStripMenuItem.Size = new System.Drawing.Size(172, 6);
            // 
            // resumenComprasToolStripMenuItem
            // 
            this.resumenComprasToolStripMenuItem.Name = "resumenComprasToolStripMenuItem";
            this.resumenComprasToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.resumenComprasToolStripMenuItem.Text = "Resumen Compras...";
            this.resumenComprasToolStripMenuItem.Click += new System.EventHandler(this.resumenComprasToolStripMenuItem_Click);
            // 
            // fichaPolicialToolStripMenuItem
            // 
            this.fichaPolicialToolStripMenuItem.Name = "fichaPolicialToolStripMenuItem";
            this.fichaPolicialToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.fichaPolicialToolStripMenuItem.Text = "Ficha Policial...";
            this.fichaPolicialToolStripMenuItem.Click += new System.EventHandler(this.fichaPolicialToolStripMenuItem_Click);
            // 
            // informeProducciónToolStripMenuItem
            // 
            this.informeProducciónToolStripMenuItem.Name = "informeProducciónToolStripMenuItem";
            this.informeProducciónToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.informeProducciónToolStripMenuItem.Text = "Informe Producción";
            this.informeProducciónToolStripMenuItem.Click += new System.EventHandler(this.informeProducciónToolStripMenuItem_Click);
            // 
            // mainToolbar
            // 
            this.mainToolbar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbFichaCompra,
            this.toolBarButton3,
            this.tbFichaPolicial,
            this.tbResumenCompra,
            this.toolBarButton6,
            this.tbSalir});
            this.mainToolbar.ButtonSize = new System.Drawing.Size(32, 32);
            this.mainToolbar.DropDownArrows = true;
            this.mainToolbar.ImageList = this.imageList1;
            this.mainToolbar.Location = new System.Drawing.Point(0, 24);
            this.mainToolbar.Name = "mainToolbar";
            this.mainToolbar.ShowToolTips = true;
            this.mainToolbar.Size = new System.Drawing.Size(621, 44);
            this.mainToolbar.TabIndex = 2;
            this.mainToolbar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.mainToolbar_ButtonClick);
            // 
            // tbFichaCompra
            // 
            this.tbFichaCompra.ImageIndex = 0;
            this.tbFichaCompra.Name = "tbFichaCompra";
            this.tbFichaCompra.Tag = "35";
            this.tbFichaCompra.ToolTipText = "Ficha Compra";
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.Name = "toolBarButton3";
            this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbFichaPolicial
            // 
            this.tbFichaPolicial.ImageIndex = 1;
            this.tbFichaPolicial.Name = "tbFichaPolicial";
            this.tbFichaPolicial.Tag = "29";
            this.tbFichaPolicial.ToolTipText = "Ficha Policial";
            // 
            // tbResumenCompra
            // 
            this.tbResumenCompra.ImageIndex = 2;
            this.tbResumenCompra.Name = "tbResumenCompra";
            this.tbResumenCompra.Tag = "28";
            this.tbResumenCompra.ToolTipText = "Resumen Compra";
            // 
            // toolBarButton6
            // 
            this.toolBarButton6.Name = "toolBarButton6";
            this.toolBarButton6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbSalir
            // 
            this.tbSalir.ImageIndex = 3;
            this.tbSalir.Name = "tbSalir";
            this.tbSalir.Tag = "25";
            this.tbSalir.ToolTipText = "Salir";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "weight_32.png");
            this.imageList1.Images.SetKeyName(1, "goldPoli1_32.png");
            this.imageList1.Images.SetKeyName(2, "treasure_32.png");
            this.imageList1.Images.SetKeyName(3, "door_32.png");
            // 
            // cboAlmacenes
            // 
            this.cboAlmacenes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboAlmacenes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlmacenes.FormattingEnabled = true;
            this.cboAlmacenes.Location = new System.Drawing.Point(315, 34);
            this.cboAlmacenes.Name = "cboAlmacenes";
            this.cboAlmacenes.Size = new System.Drawing.Size(299, 21);
            this.cboAlmacenes.TabIndex = 6;
            this.cboAlmacenes.SelectedIndexChanged += new System.EventHandler(this.cboAlmacenes_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(235, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Tienda Actual:";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 436);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboAlmacenes);
            this.Controls.Add(this.mainToolbar);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "Control Compra Joyas";
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem archivoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem materialesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem salirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opcionesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fichaCompraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parametrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator buscarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resumenComprasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fichaPolicialToolStripMenuItem;
        private System.Windows.Forms.ToolBar mainToolbar;
        private System.Windows.Forms.ToolBarButton toolBarButton3;
        private System.Windows.Forms.ToolBarButton tbResumenCompra;
        private System.Windows.Forms.ToolBarButton tbFichaPolicial;
        private System.Windows.Forms.ToolBarButton toolBarButton6;
        private System.Windows.Forms.ToolBarButton tbSalir;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolBarButton tbFichaCompra;
        private System.Windows.Forms.ToolStripMenuItem informeProducciónToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configuraciónToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem materialesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem parámetrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem salirToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem opcionesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fichaCompraToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cerrarLoteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem resumenCompraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fichaPolicialToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem informeProducciónToolStripMenuItem1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem cambiarAlmacenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saldosCompraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem realizarIngresosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verSaldosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resumenComprasXLoteToolStripMenuItem;
        private System.Windows.Forms.ComboBox cboAlmacenes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem herramientasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editarTicketToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enviarDocsPoliciaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem visorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem restablecerColumnasVisorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem visorTicketsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem exportarFichasHaciendaToolStripMenuItem;
    }
}
