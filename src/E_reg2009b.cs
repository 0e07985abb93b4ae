/*
 * Minimal 2009-series row: three leading strings and one decimal valor.
 */
namespace WSV001
{
    public class E_reg2009b
    {
        public string compania_2009b = "";
        public string sec_cre_2009b = "";
        public string doc_cre_2009b = "";
        public decimal valor_2009b = 0;
    }
}
