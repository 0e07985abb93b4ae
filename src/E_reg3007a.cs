/*
 * Numbered line row linking an articulo to an impuesto string.
 */
namespace WSV001
{
    public class E_reg3007a
    {
        public string compania_3007a = "";
        public string articulo_3007a = "";
        public int n_linea_3007a = 0;
        public string impuesto_3007a = "";
    }
}
