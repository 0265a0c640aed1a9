/*
 * Builds and cancels accounting entries through the InterfaseTGest classes and reads account
 * balances. Lot and test entries run only when Configuracion reports accounting as active, and
 * they read accounts and the accounting company code from a freshly loaded DataParametros; the
 * other methods don't check that flag. AddDebe and AddHaber pass movements to one lazily created
 * clsMovimientos instance, which CrearAsiento then turns into an entry and drops, so the next
 * AddDebe or AddHaber starts with a new instance. Exceptions from the library calls are rethrown
 * to the caller.
 */
using System;
using System.Collections.Generic;
using InterfaseTGest;




namespace CompraJoyas
{
  public class Contabilidad
    {
       
        /// <summary>
        /// Backing field for AlrivanMtos; it is null until first use and becomes null again after a
        /// successful CrearAsiento.
        /// </summary>
        InterfaseTGest.clsMovimientos alrivanMtos;

        private clsMovimientos AlrivanMtos
        {
            get
            {
                if(alrivanMtos==null)
                    alrivanMtos = new clsMovimientos();
                return alrivanMtos;
            }
            set { alrivanMtos = value; }
        }
        /// <summary>
        /// Returns the entry generated for a lot, using the lot debit and credit accounts from the
        /// parameters and the concepts LOTE and ENTREGA, or an empty string when accounting is
        /// inactive.
        /// </summary>
        public string CrearAsientoLote(int empresa, int lote, double importe, DateTime fecha)
        {
            if (Configuracion.Instance().ContabilidadActiva)
            {
                try
                {
                    DataParametros oPrm = new DataParametros();
                    oPrm.Cargar();
                    Asientos AlrivanConta = new Asientos();

                    String cta_debe = oPrm.TisaCon_LoteDebe;
                    String cta_haber = oPrm.TisaCon_LoteHaber;
                    int Empresa_Contabilidad = oPrm.TisaCon_CodEmpresa;

                    // The int company code goes through its string form into Int16, so a code
                    // above 32767 throws OverflowException.
                    String asiento= AlrivanConta.GenerarAsiento(Int16.Parse(Empresa_Contabilidad.ToString()), lote, importe, fecha, cta_debe, cta_haber, "LOTE", "ENTREGA");
                    oPrm = null;
                    return asiento;
                }
                catch (Exception er)
                {
                    throw er;
                }
                
            }

            return "";
        }

        

        public string CrearAsientoTicket(Int16 Empresa_Contabilidad, int documento, double importe,  DateTime fecha, String cta_debe, String cta_haber, String conceptoD, String conceptoH)
        {
            String asientoCreado = "";
            // An empty debit account skips the entry and returns an empty string; a null account
            // does not equal the empty string, so it goes on to generation.
            if (cta_debe != "")
            {
                try
                {
                    Asientos AlrivanConta = new Asientos();
                    // When Configuracion asks for it, the cash journal is set for its
                    // UsuarioDiario before the entry is generated.
                    if (Configuracion.Instance().CrearDiarioCaja)
                        AlrivanConta.SetDiarioCaja(Configuracion.Instance().UsuarioDiario);

                    asientoCreado = AlrivanConta.GenerarAsiento(Empresa_Contabilidad, documento, importe, fecha, cta_debe, cta_haber, conceptoD, conceptoH);

                      AlrivanConta = null;                    
                }
                catch (Exception er)
                {
                    throw er;
                }
            }
            return asientoCreado;

        }


        public String TestDLLConta()
        {
            if (Configuracion.Instance().ContabilidadActiva)
            {
                try
                {
                    DataParametros oPrm = new DataParametros();
                    oPrm.Cargar();
                    Asientos AlrivanConta = new Asientos();

                    String cta_debe = oPrm.TisaCon_LoteDebe;
                    String cta_haber = oPrm.TisaCon_LoteHaber;
                    int Empresa_Contabilidad = oPrm.TisaCon_CodEmpresa;

                    // Same setup as CrearAsientoLote, but generates with document 0, amount 0, a
                    // default DateTime and empty accounts and concepts, returning whatever the
                    // call gives back.
                    String asiento = AlrivanConta.GenerarAsiento(Int16.Parse(Empresa_Contabilidad.ToString()), 0, 0, new DateTime(), "", "", "","");
                    oPrm = null;
                    return asiento;
                }
                catch (Exception er)
                {
                    throw er;
                }
            }
            return "";
        }

        public string CrearAsiento(Int16 Empresa_Contabilidad, DateTime fecha)
        {
            String asientoCreado="";
            try
            {
                if (Configuracion.Instance().CrearDiarioCaja)
                    AlrivanMtos.SetDiarioCaja(Configuracion.Instance().UsuarioDiario);
                // Generates the entry from the movements handed to the shared instance by AddDebe
                // and AddHaber.
                asientoCreado = AlrivanMtos.GenerarAsiento(Empresa_Contabilidad, fecha);

                // Dropping the instance makes the next AddDebe or AddHaber create a new one; if
                // generation throws, this step is skipped and the instance is kept.
                AlrivanMtos = null;
            }
            catch (Exception er)
            { 
                throw er;
            }
            return asientoCreado;

        }

        public void AnularAsiento(Int16 empresa_Contabilidad, Int16 ejercicio, Int32 asiento)
        {
            try
            {
                 Asientos AlrivanConta = new Asientos();
                if (Configuracion.Instance().CrearDiarioCaja)
                    AlrivanConta.SetDiarioCaja(Configuracion.Instance().UsuarioDiario);
                 AlrivanConta.AnularAsiento(empresa_Contabilidad, ejercicio, asiento);
                AlrivanConta = null;

            }
            catch (Exception er)
            {
                throw er;   
            }
        }

        public void AnularAsientoTicket(Int16 empresa_Contabilidad, Int16 ejercicio, Int32 asiento)
        {
            try
            {
                Asientos AlrivanConta = new Asientos();
                // Unlike AnularAsiento, no cash journal is set before cancelling.
                AlrivanConta.AnularAsientoTicket(empresa_Contabilidad, ejercicio, asiento);
                
                
            }
            catch (Exception er)
            {
                throw er;
            }
        }

        public void AddDebe(String cuenta, DateTime fecha, String concepto, String documento, double debe)
        {
            // Passes 0 as the first argument; AddHaber differs only in passing 1.
            AlrivanMtos.AddMovimiento(0, fecha, concepto, documento, cuenta, debe);

        }
        public void AddHaber(String cuenta, DateTime fecha, String concepto, String documento, double haber)
        {
            AlrivanMtos.AddMovimiento(1, fecha, concepto, documento, cuenta, haber);
        }


        public List<DataObjectSaldo> SaldosxAlmacenes()
        {
            List<DataObjectSaldo> salida = new List<DataObjectSaldo>();
            DataParametros oPrm = new DataParametros();
            oPrm.Cargar();
            List<DataParametros> listaAlm= oPrm.getPrmEmpresas(true);

            InterfaseTGest.Extractos tSaldos = new Extractos();
            // Balances are read for the accounting company and the current calendar year, and each
            // row's TisaCon_TicketHaber account is looked up under that company and year.
            tSaldos.Init(Int16.Parse (oPrm.TisaCon_CodEmpresa.ToString()), Int16.Parse(DateTime.Today.Year.ToString()));

            // Yields one DataObjectSaldo per parameter row in the same order; an empty list gives
            // an empty result.
            foreach (DataParametros registro in listaAlm)
            {
                DataObjectSaldo regObj = new DataObjectSaldo();
                regObj.Cod_Empresa = registro.CodEmpresa;
                regObj.Saldo = tSaldos.SaldoCuenta(registro.TisaCon_TicketHaber);
                regObj.Nombre_Empresa = registro.NombreEmpresa;
                salida.Add(regObj);
                regObj = null;
            }
            return salida;

        }
	}
}
