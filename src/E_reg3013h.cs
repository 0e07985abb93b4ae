using System;

namespace WSV001
{
    public class E_reg3013h
    {
        /// <summary>
        /// Comment lines for a return entry.
        /// </summary>
        public string compania_3013h = "";                                                                  //Char[19]        Compania
        public string sec_ent_3013h = "";                                                                   //Char[19]        Consecutivo
        public string doc_ent_3013h = "";                                                                   //Char[11]        Numero de documento
        public Int32 n_linea_3013h = 0;                                                                     //Int32           Numero de linea
        /// <summary>
        /// Holds up to 100 characters.
        /// </summary>
        public string comenta_3013h = "";                                                                   //Char[100]       Comentario
    }
}
