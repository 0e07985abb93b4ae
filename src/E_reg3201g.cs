using System;

namespace WSV001
{
    public class E_reg3201g
    {
        /// <summary>
        /// Short description attached to a quotation line.
        /// </summary>
        public string compania_3201g = "";                                                              //Char[19]     Compania
        public string sec_cot_3201g = "";                                                               //Char[19]     Consecutivo
        public string doc_cot_3201g = "";                                                               //Char[11]     Numero de documento
        public Int32 n_linea_3201g = 0;                                                                 //Int32        Numero de linea
        /// <summary>
        /// Holds at most 30 characters.
        /// </summary>
        public string descr_3201g = "";                                                                 //Char[30]     Descripcion
    }
}
