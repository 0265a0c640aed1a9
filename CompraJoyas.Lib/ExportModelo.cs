/*
 * Declares export format codes; one value is defined.
 */
namespace CompraJoyas
{
    public enum eModeloExportacion
    { 
        TxtAgenciaTributaria = 1
    }
}
