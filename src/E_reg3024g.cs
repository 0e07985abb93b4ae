/*
 * Numbered line row with the decimals importe_dev and impuesto_dev, both starting at 0.
 */
namespace WSV001
{
    public class E_reg3024g
    {
        public string compania_3024g = "";
        public string sec_sal_3024g = "";
        public string doc_sal_3024g = "";
        public int n_linea_3024g = 0;
        public decimal importe_dev_3024g = 0;
        public decimal impuesto_dev_3024g = 0;
    }
}
