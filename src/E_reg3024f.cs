/*
 * Six strings linking the sec_sal/doc_sal pair to a proveedor and a sec_cxp/doc_cxp pair.
 */
namespace WSV001
{
    public class E_reg3024f
    {
        public string compania_3024f = "";
        public string sec_sal_3024f = "";
        public string doc_sal_3024f = "";
        public string proveedor_3024f = "";
        public string sec_cxp_3024f = "";
        public string doc_cxp_3024f = "";
    }
}
