/*
 * Collects one postal address in a modal dialog and hands it back through public properties.
 * Before showing, the caller fills the properties and optionally sets Direcciones and NIF. Each
 * time the form becomes visible, it loads the country and street-type lists once, copies the
 * stored values into the controls, and lists earlier addresses for that NIF. The selected country
 * decides the layout: Spain uses the structured fields (street, number, province, municipality,
 * postal code), and any other country uses only the free-text domicile. Aceptar validates the
 * controls with ComprobarDomicilio, writes them back into the fields and closes with OK; IsValid
 * applies the same rules to the stored fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CompraJoyas
{
    public partial class frmDomicilio : Form
    {
        #region private fields

        /// <summary>
        /// Country id that switches between the structured Spanish address and the free-text
        /// domicile. MostrarDireccion also uses it as the default when no country is set.
        /// </summary>
        private const int PAIS_ESPANA = 10;

        private int idTipoVia;
        private string nombreVia = "";
        private int numero;
        private string escalera = "";
        private string piso = "";
        private string puerta = "";
        private int idPais;
        private string codigoPais = "";
        private string pais = "";
        private int idProvincia;
        private string codigoProvincia = "";
        private string provincia = "";
        private int idMunicipio;
        private string codigoMunicipio = "";
        private string municipio = "";
        private int codigoPostal;
        private string domicilio = "";
        /// <summary>
        /// Earlier addresses offered for reuse. Each list entry stores an index into this array, so
        /// the array must stay the same while the form is visible.
        /// </summary>
        private DataComprasItem[] direcciones;
        private string nif = "";
        /// <summary>
        /// Makes CargarCombos run once per instance, because VisibleChanged fires on every show.
        /// </summary>
        private bool combosCargados = false;

        #endregion

        public frmDomicilio()
        {
            InitializeComponent();
        }

        #region Properties

        public int IdTipoVia
        {
            get { return idTipoVia; }
            set { idTipoVia = value; }
        }
        public string NombreVia
        {
            get { return nombreVia; }
            set { nombreVia = value; }
        }
        public int Numero
        {
            get { return numero; }
            set { numero = value; }
        }
        public string Escalera
        {
            get { return escalera; }
            set { escalera = value; }
        }
        public string Piso
        {
            get { return piso; }
            set { piso = value; }
        }
        public string Puerta
        {
            get { return puerta; }
            set { puerta = value; }
        }
        public int IdPais
        {
            get { return idPais; }
            set { idPais = value; }
        }
        public string CodigoPais
        {
            get { return codigoPais; }
            set { codigoPais = value; }
        }
        public string Pais
        {
            get { return pais; }
            set { pais = value; }
        }
        public int IdProvincia
        {
            get { return idProvincia; }
            set { idProvincia = value; }
        }
        public string CodigoProvincia
        {
            get { return codigoProvincia; }
            set { codigoProvincia = value; }
        }
        public string Provincia
        {
            get { return provincia; }
            set { provincia = value; }
        }
        public int IdMunicipio
        {
            get { return idMunicipio; }
            set { idMunicipio = value; }
        }
        public string CodigoMunicipio
        {
            get { return codigoMunicipio; }
            set { codigoMunicipio = value; }
        }
        public string Municipio
        {
            get { return municipio; }
            set { municipio = value; }
        }
        public int CodigoPostal
        {
            get { return codigoPostal; }
            set { codigoPostal = value; }
        }
        public string Domicilio
        {
            get { return domicilio; }
            set { domicilio = value; }
        }
        public DataComprasItem[] Direcciones
        {
            get { return direcciones; }
            set { direcciones = value; }
        }
        public string NIF
        {
            get { return nif; }
            set { nif = value; }
        }

        #endregion

        /// <summary>
        /// Checks the stored fields, not the controls, so it reflects the last accepted or assigned
        /// values. An empty message means valid.
        /// </summary>
        public bool IsValid()
        {
            return ComprobarDomicilio(idPais, idTipoVia, nombreVia, numero, idProvincia, idMunicipio, codigoPostal, domicilio) == "";
        }

        /// <summary>
        /// Returns the first failing rule's message, or an empty string when all pass. A
        /// non-Spanish address needs only a country and a non-blank domicile. A Spanish one needs
        /// every id and number to be non-zero, and then the postal code must belong to the
        /// municipality.
        /// </summary>
        private string ComprobarDomicilio(int vIdPais, int vIdTipoVia, string vNombreVia, int vNumero, int vIdProvincia, int vIdMunicipio, int vCodigoPostal, string vDomicilio)
        {
            if (vIdPais == 0)
                return "Se esperaba un país.";

            if (vIdPais != PAIS_ESPANA)
            {
                if ((vDomicilio ?? "").Trim().Length == 0)
                    return "Se esperaba el domicilio.";
                return "";
            }

            if (vIdTipoVia == 0)
                return "Se esperaba el tipo de vía.";
            if ((vNombreVia ?? "").Trim().Length == 0)
                return "Se esperaba el nombre de la vía.";
            if (vNumero == 0)
                return "Se esperaba el número.";
            if (vIdProvincia == 0)
                return "Se esperaba la provincia.";
            if (vIdMunicipio == 0)
                return "Se esperaba el municipio.";
            if (vCodigoPostal == 0)
                return "Se esperaba el código postal.";

            try
            {
                // The code is zero-padded to five digits, so 8001 is looked up and reported as
                // "08001". An exception from the lookup is returned as the message, so a failed
                // check counts as invalid rather than passing.
                if (!Nomencladores.Instance().ExistsCPEnMunicipio(vIdProvincia, vIdMunicipio, vCodigoPostal.ToString("00000")))
                    return "El código postal " + vCodigoPostal.ToString("00000") + " no corresponde al municipio.";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return "";
        }

        private void frmDomicilio_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form hides, and nothing should be reloaded then.
            if (!Visible)
                return;
            try
            {
                // Combos must be filled before MostrarDireccion, because the selection code
                // searches their items.
                CargarCombos();
                lblNIF.Text = "NIF: " + nif;
                // Wraps the stored fields in a temporary item so the same display routine serves
                // both the initial values and a chosen earlier address.
                MostrarDireccion(new DataComprasItem
                {
                    IdTipoVia = idTipoVia, NombreVia = nombreVia, Numero = numero, Escalera = escalera, Piso = piso, Puerta = puerta,
                    IdPais = idPais, IdProvincia = idProvincia, IdMunicipio = idMunicipio, CodigoPostal = codigoPostal, Domicilio = domicilio
                });
                CargarDirecciones();
                cboPais.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Provinces and municipalities are not loaded here. They depend on the selected country
        /// and province and are filled by the selection handlers.
        /// </summary>
        private void CargarCombos()
        {
            if (combosCargados)
                return;

            cboPais.Items.Clear();
            cboPais.DisplayMember = "Nombre";
            foreach (Paises p in Nomencladores.Instance().GetPaises())
            {
                cboPais.Items.Add(p);
            }

            cboTipoVia.Items.Clear();
            cboTipoVia.DisplayMember = "Description";
            foreach (GenericItem tv in Nomencladores.Instance().GetTiposVia())
            {
                cboTipoVia.Items.Add(tv);
            }

            cboProvincia.DisplayMember = "Nombre";
            cboMunicipio.DisplayMember = "Nombre";
            combosCargados = true;
        }

        /// <summary>
        /// Lists each distinct non-blank address text and preselects the first one. An entry is
        /// skipped when both it and the form have an NIF and the two differ, ignoring case. Entries
        /// without an NIF are always kept.
        /// </summary>
        private void CargarDirecciones()
        {
            lstDirecciones.Items.Clear();
            lstDirecciones.DisplayMember = "Description";
            if (direcciones == null)
                return;

            List<string> textos = new List<string>();
            for (int i = 0; i < direcciones.Length; i++)
            {
                DataComprasItem d = direcciones[i];
                if (d == null || (d.NIF != null && nif != null && nif != "" && d.NIF.ToUpper() != nif.ToUpper()))
                    continue;

                string texto = TextoDireccion(d);
                if (texto.Trim() != "" && !textos.Contains(texto))
                {
                    textos.Add(texto);
                    // Stores the array index i, not the list position. Skipped entries shift
                    // positions: if entry 0 belongs to another NIF and entry 1 matches, list item
                    // 0 carries Value 1.
                    lstDirecciones.Items.Add(new GenericItem(i, texto));
                }
            }
            if (lstDirecciones.Items.Count > 0)
                lstDirecciones.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the display text from the item's name strings (TipoVia, Municipio, Provincia),
        /// not from its ids. A non-Spanish item gives the domicile plus "(country)" when a country
        /// name exists. A Spanish one with TipoVia "C/", NombreVia "Mayor", Numero 5, Piso "2",
        /// Puerta "B", CodigoPostal 28013, Municipio "Madrid" and Provincia "Madrid" gives "C/
        /// Mayor 5 2 B, 28013 Madrid (Madrid)".
        /// </summary>
        private string TextoDireccion(DataComprasItem d)
        {
            if (d.IdPais != PAIS_ESPANA)
                return (d.Domicilio ?? "").Trim() + (string.IsNullOrEmpty(d.Pais) ? "" : " (" + d.Pais + ")");

            string texto = ((d.TipoVia ?? "") + " " + (d.NombreVia ?? "")).Trim();
            texto += d.Numero == 0 ? "" : " " + d.Numero.ToString();
            texto += string.IsNullOrEmpty(d.Escalera) ? "" : " Esc. " + d.Escalera;
            texto += string.IsNullOrEmpty(d.Piso) ? "" : " " + d.Piso;
            texto += string.IsNullOrEmpty(d.Puerta) ? "" : " " + d.Puerta;
            texto += ", " + (d.CodigoPostal == 0 ? "" : d.CodigoPostal.ToString("00000") + " ") + (d.Municipio ?? "");
            texto += string.IsNullOrEmpty(d.Provincia) ? "" : " (" + d.Provincia + ")";
            return texto;
        }

        private void MostrarDireccion(DataComprasItem d)
        {
            // Order matters. Selecting the country reloads provinces, selecting a province reloads
            // municipalities, and only then can the municipality be found.
            SeleccionarPais(d.IdPais == 0 ? PAIS_ESPANA : d.IdPais);

            cboTipoVia.SelectedIndex = -1;
            // With no matching id the street type stays unselected. The loop does not stop at a
            // match, so if ids repeat, the last one wins.
            foreach (GenericItem tv in cboTipoVia.Items)
            {
                if (tv.Value == d.IdTipoVia)
                    cboTipoVia.SelectedItem = tv;
            }

            txtNombreVia.Text = d.NombreVia ?? "";
            txtNumero.Text = d.Numero == 0 ? "" : d.Numero.ToString();
            txtEscalera.Text = d.Escalera ?? "";
            txtPiso.Text = d.Piso ?? "";
            txtPuerta.Text = d.Puerta ?? "";

            SeleccionarProvincia(d.IdProvincia);
            SeleccionarMunicipio(d.IdMunicipio);

            txtCodigoPostal.Text = d.CodigoPostal == 0 ? "" : d.CodigoPostal.ToString("00000");
            txtDomicilio.Text = d.Domicilio ?? "";
        }

        /// <summary>
        /// If the country is already selected, assigning SelectedItem raises no change event. The
        /// handler is then called directly so the provinces and enabled states are still refreshed.
        /// An unknown id leaves the current selection untouched.
        /// </summary>
        private void SeleccionarPais(int codPais)
        {
            foreach (Paises p in cboPais.Items)
            {
                if (p.Cod_Pais == codPais)
                {
                    if (cboPais.SelectedItem == p)
                        cboPais_SelectedIndexChanged(cboPais, null);
                    else
                        cboPais.SelectedItem = p;
                    return;
                }
            }
        }

        private void SeleccionarProvincia(int codProvincia)
        {
            // Clearing first means an id that is not in the list leaves nothing selected instead
            // of a stale province.
            cboProvincia.SelectedIndex = -1;
            foreach (Provincias p in cboProvincia.Items)
            {
                if (p.Cod_Provincia == codProvincia)
                {
                    // Raises cboProvincia_SelectedIndexChanged, which reloads the municipalities
                    // for this province.
                    cboProvincia.SelectedItem = p;
                    return;
                }
            }
        }

        private void SeleccionarMunicipio(int codMunicipio)
        {
            cboMunicipio.SelectedIndex = -1;
            foreach (Municipios m in cboMunicipio.Items)
            {
                if (m.Cod_Municipio == codMunicipio)
                {
                    cboMunicipio.SelectedItem = m;
                    return;
                }
            }
        }

        private bool EsEspana()
        {
            return cboPais.SelectedItem != null && ((Paises)cboPais.SelectedItem).Cod_Pais == PAIS_ESPANA;
        }

        /// <summary>
        /// Clears both dependent lists and reloads provinces only for Spain. For other countries
        /// the structured controls are disabled and only the domicile box stays editable. A load
        /// error is shown, but the enabled states are still applied.
        /// </summary>
        private void cboPais_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool esEspana = EsEspana();

            cboProvincia.Items.Clear();
            cboMunicipio.Items.Clear();
            if (cboPais.SelectedItem != null && esEspana)
            {
                try
                {
                    foreach (Provincias p in Nomencladores.Instance().GetProvincias(((Paises)cboPais.SelectedItem).Cod_Pais))
                    {
                        cboProvincia.Items.Add(p);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            cboTipoVia.Enabled = esEspana;
            txtNombreVia.Enabled = esEspana;
            txtNumero.Enabled = esEspana;
            txtEscalera.Enabled = esEspana;
            txtPiso.Enabled = esEspana;
            txtPuerta.Enabled = esEspana;
            cboProvincia.Enabled = esEspana;
            cboMunicipio.Enabled = esEspana;
            txtCodigoPostal.Enabled = esEspana;
            txtDomicilio.Enabled = !esEspana;
        }

        private void cboProvincia_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When no province is selected, the municipality list stays empty, which makes the
            // municipality check fail on Aceptar.
            cboMunicipio.Items.Clear();
            if (cboPais.SelectedItem != null && cboProvincia.SelectedItem != null)
            {
                try
                {
                    foreach (Municipios m in Nomencladores.Instance().GetMunicipios(((Paises)cboPais.SelectedItem).Cod_Pais, ((Provincias)cboProvincia.SelectedItem).Cod_Provincia))
                    {
                        cboMunicipio.Items.Add(m);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Copies the chosen address into the controls only. The properties do not change until
        /// Aceptar succeeds.
        /// </summary>
        private void btnUsarDireccion_Click(object sender, EventArgs e)
        {
            if (lstDirecciones.SelectedItem != null)
            {
                MostrarDireccion(direcciones[((GenericItem)lstDirecciones.SelectedItem).Value]);
            }
        }

        private void lstDirecciones_DoubleClick(object sender, EventArgs e)
        {
            btnUsarDireccion_Click(sender, e);
        }

        /// <summary>
        /// Reads the controls, not the fields. For a non-Spanish country, the structured values are
        /// forced to 0 or empty, so entries left over from an earlier Spanish selection are neither
        /// validated nor stored.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Paises p = (Paises)cboPais.SelectedItem;
            bool esEspana = EsEspana();
            GenericItem tv = esEspana ? (GenericItem)cboTipoVia.SelectedItem : null;
            Provincias pv = esEspana ? (Provincias)cboProvincia.SelectedItem : null;
            Municipios m = esEspana ? (Municipios)cboMunicipio.SelectedItem : null;
            int vNumero = 0, vCodigoPostal = 0;
            if (esEspana)
            {
                // TryParse leaves 0 for empty or non-numeric text, so the check reports the value
                // as missing. For example, an empty number box gives "Se esperaba el número.".
                int.TryParse(txtNumero.Text, out vNumero);
                int.TryParse(txtCodigoPostal.Text, out vCodigoPostal);
            }

            // A null country maps to id 0 and is rejected. So p is non-null once this returns an
            // empty message, which the assignments below depend on.
            string mensaje = ComprobarDomicilio(p == null ? 0 : p.Cod_Pais, tv == null ? 0 : tv.Value, esEspana ? txtNombreVia.Text : "", vNumero,
                pv == null ? 0 : pv.Cod_Provincia, m == null ? 0 : m.Cod_Municipio, vCodigoPostal, esEspana ? "" : txtDomicilio.Text);
            if (mensaje != "")
            {
                MessageBox.Show(mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            idPais = p.Cod_Pais;
            codigoPais = p.ISOCodigo ?? "";
            pais = p.Nombre ?? "";
            idTipoVia = tv == null ? 0 : tv.Value;
            nombreVia = esEspana ? txtNombreVia.Text.Trim() : "";
            numero = vNumero;
            escalera = esEspana ? txtEscalera.Text.Trim() : "";
            piso = esEspana ? txtPiso.Text.Trim() : "";
            puerta = esEspana ? txtPuerta.Text.Trim() : "";
            idProvincia = pv == null ? 0 : pv.Cod_Provincia;
            codigoProvincia = pv == null ? "" : pv.ISOCodigo ?? "";
            provincia = pv == null ? "" : pv.Nombre ?? "";
            idMunicipio = m == null ? 0 : m.Cod_Municipio;
            codigoMunicipio = m == null ? "" : m.ISOCodigo ?? "";
            municipio = m == null ? "" : m.Nombre ?? "";
            codigoPostal = vCodigoPostal;
            domicilio = esEspana ? "" : txtDomicilio.Text.Trim();

            // Setting DialogResult closes a form shown with ShowDialog. On a failed check the
            // early return keeps the dialog open with the user's entries intact.
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Leaves every field as it was when the dialog opened.
            DialogResult = DialogResult.Cancel;
        }

        private void TextBoxs_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is turned into a simulated Tab so focus moves to the next control. Marking it
            // handled stops the keystroke from going further.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Enter-to-Tab behaviour, plus it drops every typed key except digits and Backspace.
        /// </summary>
        private void txtNumeros_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
            else if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }
    }
}
