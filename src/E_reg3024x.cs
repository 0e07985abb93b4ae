/*
 * Holds the 3024 leading strings plus a byte[] firma that stays null until assigned.
 */
namespace WSV001
{
    public class E_reg3024x
    {
        public string compania_3024x = "";
        public string sec_sal_3024x = "";
        public string doc_sal_3024x = "";
        public byte[] firma_3024x = null;
    }
}
