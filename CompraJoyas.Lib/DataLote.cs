/*
 * Plain record for one closed lot, filled by DataControlLote.getLote and getLotesAbiertos.
 */
using System;

namespace CompraJoyas
{
    public class DataLote
    {
        /// <summary>
        /// Holds the company code matched against Parametros.Cod_Empresa.
        /// </summary>
        public int Cod_Almacen
        {
            get;
            set;
        }
        public int Periodo
        {
            get;
            set;
        }
        public string DescPeriodo
        {
            get;
            set;
        }
        public int NoLote
        {
            get;
            set;
        }
        public DateTime FechaCerrado
        {
            get;
            set;
        }
        /// <summary>
        /// Filled from FechaAbierto; getLote sets it to 1900-01-01 for lots never reopened.
        /// </summary>
        public DateTime FechaReAbierto
        {
            get;
            set;
        }
        public int CantFichas
        {
            get;
            set;
        }
        public string Nombre_Almacen
        {
            get;
            set;
        }
    }
}
