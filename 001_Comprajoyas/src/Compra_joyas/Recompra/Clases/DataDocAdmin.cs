using System;
using System.IO;



namespace CompraJoyas
{
    public abstract class DataDocAdmin
    {
     public abstract Int32 Salvar(DataTicket ticket);
     public abstract DataTicket Cargar(Int32 codigo, Boolean ticketlibre, Int32 cod_Almacen);
     public abstract Int32 getNoUltimoTicket(Int32 cod_Almacen);
     public void AnularStockAlrivan(DataTicket ticket )
     {
	    DataParametros Prm=new DataParametros();
		Prm.Cargar (Configuracion.Instance ().AlmacenEstadisticas);
        Int32 Alrivan_CodAlmacen = Prm.Alrivan_CodAlmacen;
        Int16 Alrivan_CodEmpresa = Prm.Alrivan_CodEmpresa;
        if (Alrivan_CodAlmacen != 0)
        {
            DataMateriales oMat = new DataMateriales();
            try
            {
                InterfaseTGest.Articulos alrivanArticulo = new InterfaseTGest.Articulos();
                InterfaseTGest.clsArtHistorico_DataInfo alrivanAppData = new InterfaseTGest.clsArtHistorico_DataInfo();
                alrivanAppData.Documento = ticket.Codigo;
                alrivanAppData.Fecha = DateTime.Now; ;
                alrivanAppData.Almacen_D = Int16.Parse(ticket.Cod_almacen.ToString());
                alrivanAppData.Operacion = 3;

                alrivanArticulo.SetHistoricoDataInfo(alrivanAppData);
                foreach (DataTicketLinea linea in ticket.Detalles)
                {
                    Int32 cod_articulo = oMat.BuscarxCodigo(linea.Tipo).Alrivan_CodArticulo;
                    Decimal cantidad = -linea.Peso;
                    alrivanArticulo.ActualizarStock(Alrivan_CodEmpresa, Alrivan_CodAlmacen, cod_articulo, cantidad, (linea.Importe / linea.Peso));

                }

            }
            catch (Exception)
            {
            }
            oMat = null;
        }

     }


        public Agente getAgentActual()
        {
            Agente oAgent = new Agente();
            String strFile = Configuracion.Instance().AlrivanModaPath + "ag.txt";
            if (File.Exists(strFile))
            {
                StreamReader fileIn = File.OpenText(strFile);
                Int32 intLinea=1;
                try
                {

                    while (!fileIn.EndOfStream)
                    {
                        String line = fileIn.ReadLine();
                        switch (intLinea)
                        {
                            case 1:
                                int intCodigo =0;
                                int.TryParse(line, out intCodigo);
                                oAgent.Codigo = intCodigo;
                                
                                break;
                            case 2:
                                oAgent.Nombre = line;
                                break;

                        }
                        intLinea++;
                        
                    } 
                }
                catch (Exception)
                {
                }
                
                finally
                {
                    fileIn.Close();
                    fileIn = null;
                }

            }
            return oAgent;
        }
    }
}
