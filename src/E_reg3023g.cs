/*
 * Numbered text row: one descr_3023g string per n_linea under the 3023 leading fields.
 */
namespace WSV001
{
    public class E_reg3023g
    {
        public string compania_3023g = "";
        public string sec_sal_3023g = "";
        public string doc_sal_3023g = "";
        public int n_linea_3023g = 0;
        public string descr_3023g = "";
    }
}
