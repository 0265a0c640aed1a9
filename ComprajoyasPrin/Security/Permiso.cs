/*
 * Holds one permission level in Valor; the setter accepts any integer.
 */
namespace Security
{
    public class Permiso
    {
        private int valor;

        // 0 oculto, 1 deshabilitado, 2 habilitado
        public int Valor
        {
            get { return valor; }
            set { valor = value; }
        }
    }
}
