/*
 * Links a sec_sal/doc_sal pair to a sec_ent/doc_ent pair, with tipo_dev and a decimal valor.
 */
namespace WSV001
{
    public class E_reg3024d
    {
        public string compania_3024d = "";
        public string sec_sal_3024d = "";
        public string doc_sal_3024d = "";
        public string sec_ent_3024d = "";
        public string doc_ent_3024d = "";
        public string tipo_dev_3024d = "";
        public decimal valor_3024d = 0;
    }
}
