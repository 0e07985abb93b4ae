/*
 * Like E_reg3024d, but with two int line numbers, n_linea_s and n_linea_e, each beside its own
 * sec/doc pair, plus a decimal cant_art.
 */
namespace WSV001
{
    public class E_reg3024e
    {
        public string compania_3024e = "";
        public string sec_sal_3024e = "";
        public string doc_sal_3024e = "";
        public int n_linea_s_3024e = 0;
        public string sec_ent_3024e = "";
        public string doc_ent_3024e = "";
        public int n_linea_e_3024e = 0;
        public decimal cant_art_3024e = 0;
    }
}
