/*
 * Pairs compania and articulo with a byte[] foto that starts null.
 */
namespace WSV001
{
    public class E_reg3003b
    {
        public string compania_3003b = "";
        public string articulo_3003b = "";
        public byte[] foto_3003b = null;
    }
}
