/*
 * Numbered line row with its own tipo_doc and doc_num strings, a decimal valor and descr. It also
 * has a fecha starting at the fixed DateTime and the strings auditada and depositada.
 */
using System;

namespace WSV001
{
    public class E_reg3023k
    {
        public string compania_3023k = "";
        public string sec_sal_3023k = "";
        public string doc_sal_3023k = "";
        public int n_linea_3023k = 0;
        public string tipo_doc_3023k = "";
        public string doc_num_3023k = "";
        public decimal valor_3023k = 0;
        public string descr_3023k = "";
        public DateTime fecha_3023k = new DateTime(1900, 1, 1);
        public string auditada_3023k = "";
        public string depositada_3023k = "";
    }
}
