/*
 * Data carriers for one purchase record and its material summary, which are filled elsewhere and
 * read by Exportar to write the two-line export.
 */
using System;


namespace CompraJoyas
{
    public class DataComprasItem
    {
        public int NoRegistro { get; set; }
        public String Nombre { get; set; }
        public String Apellidos { get; set; }
        public String NIF { get; set; }

        public DateTime Fecha { get; set; }

        public Int32 NoLote { get; set; }

        /// <summary>
        /// Must be non-null for export; for each entry, Precio times Peso rounded to cents is added
        /// to the record amount.
        /// </summary>
        public DataComprasItemMaterial[] ResumenMateriales { get; set; }

        public Int32 Almacen { get; set; }
        public String NombreAlmacen { get; set; }
        public String AlmacenAbrev { get; set; }
        public Int32 Periodo { get; set; }
        public String Descripcion { get; set; }
        public String DescripcionJoyas { get; set; }
        public Int32 NoTicket { get; set; }

        // Datos de direccion  
        public int IdTipoVia { get; set; }
        public String TipoVia { get; set; }
        public String NombreVia { get; set; }
        public int Numero { get; set; }
        public String Escalera { get; set; }
        public String Piso { get; set; }
        public String Puerta { get; set; }
        public int IdPais { get; set; }
        public String CodigoPais { get; set; }
        public String Pais { get; set; }
        public int IdProvincia { get; set; }
        public String CodigoProvincia { get; set; }
        public String Provincia { get; set; }
        public int IdMunicipio { get; set; }
        public String CodigoMunicipio { get; set; }
        public String Municipio { get; set; }
        /// <summary>
        /// Required by the export when IdPais is 10, which is also the only case where the province
        /// code and postal code are written; for other countries those three fields are left empty.
        /// </summary>
        public String CodigoMunicipioModelo600 { get; set; }
        /// <summary>
        /// Exported as five digits with leading zeros, e.g. 8001 becomes 08001.
        /// </summary>
        public int CodigoPostal { get; set; }

        public String Telefono { get; set; }
        public String email { get; set; }
        public String Domicilio { get; set; }
    }


    public class DataComprasItemMaterial
    {
        public Int32 Tipo { get; set; }
        public String Nombre { get; set; }
        /// <summary>
        /// Exported with up to four decimals and a g suffix, e.g. 2.5 becomes 2.5g.
        /// </summary>
        public Decimal Peso { get; set; }
        public Decimal Precio { get; set; }
    }

}
