using System;

namespace WSV001
{
    public class E_reg3014f
    {
        /// <summary>
        /// Links a return entry to a receivable document by sequence and number.
        /// </summary>
        public string compania_3014f = "";                                                              //Char[19]         Compania
        public string sec_ent_3014f = "";                                                               //Char[19]         Consecutivo entrada
        public string doc_ent_3014f = "";                                                               //Char[11]         Numero de documento entrada
        /// <summary>
        /// Together with the next field, this forms the receivable key, a 19-character sequence and
        /// an 11-character number.
        /// </summary>
        public string sec_cxc_3014f = "";                                                               //Char[19]         Consecutivo cuentas por cobrar
        public string doc_cxc_3014f = "";                                                               //Char[11]         Numero documento cuentas por cobrar
    }
}
