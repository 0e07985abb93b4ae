/*
 * Row led by compania, sec_cre and doc_cre like E_reg2009. It adds a second sec_deb/doc_deb pair
 * and three decimals that default to 0.
 */
namespace WSV001
{
    public class E_reg2009a
    {
        public string compania_2009a = "";
        public string sec_cre_2009a = "";
        public string doc_cre_2009a = "";
        public string sec_deb_2009a = "";
        public string doc_deb_2009a = "";
        public string descu_articulo_2009a = "";
        public decimal abono_2009a = 0;
        public decimal p_descu_2009a = 0;
        public decimal v_descu_2009a = 0;
    }
}
