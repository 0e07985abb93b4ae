/*
 * Numbered line row pairing a serial_art string with a modulo string under the 3023 leading
 * fields.
 */
namespace WSV001
{
    public class E_reg3023d
    {
        public string compania_3023d = "";
        public string sec_sal_3023d = "";
        public string doc_sal_3023d = "";
        public int n_linea_3023d = 0;
        public string serial_art_3023d = "";
        public string modulo_3023d = "";
    }
}
