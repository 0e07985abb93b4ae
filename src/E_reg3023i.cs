/*
 * Unnumbered row adding a cliente string and a decimal t_puntos to the 3023 leading fields.
 */
namespace WSV001
{
    public class E_reg3023i
    {
        public string compania_3023i = "";
        public string sec_sal_3023i = "";
        public string doc_sal_3023i = "";
        public string cliente_3023i = "";
        public decimal t_puntos_3023i = 0;
    }
}
