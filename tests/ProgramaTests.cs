using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CompraJoyas;
using Xunit;

namespace CompraJoyas.Tests
{
    /* El programa como lo arranca Program.Main: tisajoyas.ini, frmMain, login, permisos y menus */
    [Collection("BaseDatos")]
    public class ProgramaTests
    {
        public ProgramaTests()
        {
            BaseDatos.UsarAlmacen(1);
        }

        static frmMain Arrancar(string usuario)
        {
            Ventanas.AlAbrir<frmLogin>(f =>
            {
                Ventanas.Control<TextBox>(f, "txtUsuario").Text = usuario;
                Ventanas.Control<TextBox>(f, "txtPassword").Text = usuario;
                Ventanas.Pulsar(f, "btnAceptar");
            });
            return Ventanas.EnUI(() =>
            {
                frmMain main = new frmMain();
                main.Show();
                Ventanas.Procesar();
                return main;
            });
        }

        [Fact]
        public void Programa_ArrancaConLoginYAbreLaFichaCompra()
        {
            frmMain main = Arrancar("admin");
            try
            {
                Ventanas.EnUI(() =>
                {
                    Assert.Equal(1, Configuracion.Instance().IdSystemUser);
                    Assert.Equal("JOYERÍA CENTRO", main.Text);
                    Assert.True(main.MdiChildren.Any(f => f is frmFichaCompra), string.Join(" | ", Ventanas.Mensajes));
                });
            }
            finally
            {
                Ventanas.EnUI(() => main.Close());
            }
        }
    }
}
