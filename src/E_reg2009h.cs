/*
 * Numbered text row: an int n_linea_2009h starting at 0, beside concepto_2009h.
 */
namespace WSV001
{
    public class E_reg2009h
    {
        public string compania_2009h = "";
        public string sec_cre_2009h = "";
        public string doc_cre_2009h = "";
        public int n_linea_2009h = 0;
        public string concepto_2009h = "";
    }
}
