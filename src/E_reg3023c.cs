/*
 * Numbered line row holding two decimals, descuento_p and descuento_v, both starting at 0.
 */
namespace WSV001
{
    public class E_reg3023c
    {
        public string compania_3023c = "";
        public string sec_sal_3023c = "";
        public string doc_sal_3023c = "";
        public int n_linea_3023c = 0;
        public decimal descuento_p_3023c = 0;
        public decimal descuento_v_3023c = 0;
    }
}
