namespace CompraJoyas
{
    public enum eModeloExporacion
    { 
        TxtAgenciaTributaria = 1
    }
}
