/*
 * Same layout as E_reg3024x, holding a byte[] foto instead, null by default.
 */
namespace WSV001
{
    public class E_reg3024z
    {
        public string compania_3024z = "";
        public string sec_sal_3024z = "";
        public string doc_sal_3024z = "";
        public byte[] foto_3024z = null;
    }
}
