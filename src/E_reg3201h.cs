using System;

namespace WSV001
{
    public class E_reg3201h
    {
        /// <summary>
        /// Comment lines for a quotation, one per line number.
        /// </summary>
        public string compania_3201h = "";                                                              //Char[19]      Compania
        public string sec_cot_3201h = "";                                                               //Char[19]      Consecutivo
        public string doc_cot_3201h = "";                                                               //Char[11]      Numero de documento
        public Int32 n_linea_3201h = 0;                                                                 //Int32         Numero de linea
        /// <summary>
        /// Holds up to 100 characters.
        /// </summary>
        public string comenta_3201h = "";                                                               //Char[100]     Comentario
    }
}
