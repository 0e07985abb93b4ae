/*
 * Same layout as E_reg3023g, with comenta_3023h as its single text field.
 */
namespace WSV001
{
    public class E_reg3023h
    {
        public string compania_3023h = "";
        public string sec_sal_3023h = "";
        public string doc_sal_3023h = "";
        public int n_linea_3023h = 0;
        public string comenta_3023h = "";
    }
}
