/*
 * Row pairing the 3023 leading fields with cliente_3023ss and an int n_linea.
 */
namespace WSV001
{
    public class E_reg3023ss
    {
        public string compania_3023ss = "";
        public string sec_sal_3023ss = "";
        public string doc_sal_3023ss = "";
        public string cliente_3023ss = "";
        public int n_linea_3023ss = 0;
    }
}
