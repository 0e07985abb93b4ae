/*
 * Numbered line row tying an impuesto string to moneda, a decimal tasa, the string valor_por and a
 * decimal valor, the same stems as E_reg3001h.
 */
namespace WSV001
{
    public class E_reg3023b
    {
        public string compania_3023b = "";
        public string sec_sal_3023b = "";
        public string doc_sal_3023b = "";
        public int n_linea_3023b = 0;
        public string impuesto_3023b = "";
        public string moneda_3023b = "";
        public decimal tasa_3023b = 0;
        public string valor_por_3023b = "";
        public decimal valor_3023b = 0;
    }
}
