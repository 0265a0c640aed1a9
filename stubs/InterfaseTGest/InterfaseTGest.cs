// Stand-in (sustituto) de la interfaz COM del ERP externo (CCJInterfaseAlrivanGest.dll), que aqui no se puede tener.
// Solo los miembros que llama CompraJoyas. Lleva un libro real de asientos (numeros, lineas de debe/haber, anulacion,
// saldos por cuenta) y el stock por articulo, guardados en InterfaseTGest.xml junto al ejecutable para que otra
// ejecucion los vea.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace InterfaseTGest
{
    public class Movimiento
    {
        public short Empresa; public short Ejercicio; public int Asiento; public DateTime Fecha;
        public int DebeHaber; public string Cuenta; public double Importe; public string Concepto; public string Documento;
        public bool Anulado; public int DiarioCaja;
    }

    public class Existencia
    {
        public short Empresa; public int Almacen; public int Articulo; public decimal Cantidad; public decimal Precio;
        public int Documento; public int Operacion;
    }

    public class Libro
    {
        public List<Movimiento> Movimientos = new List<Movimiento>();
        public List<Existencia> Stock = new List<Existencia>();

        public static string Archivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InterfaseTGest.xml");
        static readonly XmlSerializer serializador = new XmlSerializer(typeof(Libro));

        public static Libro Abrir()
        {
            if (!File.Exists(Archivo)) return new Libro();
            using (FileStream f = File.OpenRead(Archivo)) return (Libro)serializador.Deserialize(f);
        }

        public void Guardar()
        {
            using (FileStream f = File.Create(Archivo)) serializador.Serialize(f, this);
        }

        public int SiguienteAsiento(short empresa, short ejercicio)
        {
            return Movimientos.Where(m => m.Empresa == empresa && m.Ejercicio == ejercicio).Select(m => m.Asiento).DefaultIfEmpty(0).Max() + 1;
        }

        public string Asentar(short empresa, DateTime fecha, int diario, IEnumerable<Movimiento> lineas)
        {
            short ejercicio = (short)fecha.Year;
            int numero = SiguienteAsiento(empresa, ejercicio);
            foreach (Movimiento m in lineas)
            {
                m.Empresa = empresa; m.Ejercicio = ejercicio; m.Asiento = numero; m.DiarioCaja = diario;
                Movimientos.Add(m);
            }
            Guardar();
            return numero.ToString();
        }
    }

    public class clsMovimientos
    {
        int diarioCaja;
        readonly List<Movimiento> pendientes = new List<Movimiento>();

        public void SetDiarioCaja(int usuario) { diarioCaja = usuario; }

        public void AddMovimiento(int debeHaber, DateTime fecha, string concepto, string documento, string cuenta, double importe)
        {
            pendientes.Add(new Movimiento { DebeHaber = debeHaber, Fecha = fecha, Concepto = concepto, Documento = documento, Cuenta = cuenta, Importe = importe });
        }

        public string GenerarAsiento(short empresa, DateTime fecha)
        {
            string numero = Libro.Abrir().Asentar(empresa, fecha, diarioCaja, pendientes);
            pendientes.Clear();
            return numero;
        }
    }

    public class Asientos
    {
        int diarioCaja;

        public void SetDiarioCaja(int usuario) { diarioCaja = usuario; }

        public string GenerarAsiento(short empresa, int documento, double importe, DateTime fecha, string ctaDebe, string ctaHaber, string conceptoD, string conceptoH)
        {
            return Libro.Abrir().Asentar(empresa, fecha, diarioCaja, new[] {
                new Movimiento { DebeHaber = 0, Fecha = fecha, Cuenta = ctaDebe, Importe = importe, Concepto = conceptoD, Documento = documento.ToString() },
                new Movimiento { DebeHaber = 1, Fecha = fecha, Cuenta = ctaHaber, Importe = importe, Concepto = conceptoH, Documento = documento.ToString() } });
        }

        public void AnularAsiento(short empresa, short ejercicio, int asiento)
        {
            Libro libro = Libro.Abrir();
            List<Movimiento> lineas = libro.Movimientos.Where(m => m.Empresa == empresa && m.Ejercicio == ejercicio && m.Asiento == asiento).ToList();
            if (lineas.Count == 0)
                throw new Exception("No existe el asiento " + asiento + " del ejercicio " + ejercicio);
            lineas.ForEach(m => m.Anulado = true);
            libro.Guardar();
        }

        public void AnularAsientoTicket(short empresa, short ejercicio, int asiento)
        {
            AnularAsiento(empresa, ejercicio, asiento);
        }
    }

    public class Extractos
    {
        short empresa, ejercicio;

        public void Init(short empresa, short ejercicio) { this.empresa = empresa; this.ejercicio = ejercicio; }

        /* saldo deudor (debe - haber) de la cuenta en la empresa y el ejercicio, sin los asientos anulados */
        public decimal SaldoCuenta(string cuenta)
        {
            return (decimal)Libro.Abrir().Movimientos.Where(m => m.Empresa == empresa && m.Ejercicio == ejercicio && !m.Anulado && m.Cuenta == cuenta)
                .Sum(m => m.DebeHaber == 0 ? m.Importe : -m.Importe);
        }
    }

    [ComImport, Guid("6B1E2C10-5A3D-4F7E-9C21-0D4A7E1B2C01"), CoClass(typeof(clsArtHistorico_DataInfoClass))]
    public interface clsArtHistorico_DataInfo
    {
        int Documento { get; set; }
        DateTime Fecha { get; set; }
        short Almacen_D { get; set; }
        int Operacion { get; set; }
    }

    public class clsArtHistorico_DataInfoClass : clsArtHistorico_DataInfo
    {
        public int Documento { get; set; }
        public DateTime Fecha { get; set; }
        public short Almacen_D { get; set; }
        public int Operacion { get; set; }
    }

    [ComImport, Guid("6B1E2C10-5A3D-4F7E-9C21-0D4A7E1B2C02"), CoClass(typeof(ArticulosClass))]
    public interface Articulos
    {
        void SetHistoricoDataInfo(clsArtHistorico_DataInfo info);
        void ActualizarStock(short empresa, int almacen, int articulo, decimal cantidad, decimal precio);
    }

    public class ArticulosClass : Articulos
    {
        clsArtHistorico_DataInfo historico = new clsArtHistorico_DataInfoClass();

        public void SetHistoricoDataInfo(clsArtHistorico_DataInfo info) { historico = info; }

        /* cada movimiento queda en el historico; el stock de un articulo es la suma de sus cantidades */
        public void ActualizarStock(short empresa, int almacen, int articulo, decimal cantidad, decimal precio)
        {
            Libro libro = Libro.Abrir();
            libro.Stock.Add(new Existencia { Empresa = empresa, Almacen = almacen, Articulo = articulo, Cantidad = cantidad, Precio = precio,
                Documento = historico.Documento, Operacion = historico.Operacion });
            libro.Guardar();
        }
    }
}
