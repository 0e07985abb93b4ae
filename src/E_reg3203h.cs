using System;

namespace WSV001
{
    public class E_reg3203h
    {
        /// <summary>
        /// Comment lines for an order.
        /// </summary>
        public string compania_3203h = "";                                                              //Char[19]     Compania
        public string sec_ped_3203h = "";                                                               //Char[19]     Consecutivo
        public string doc_ped_3203h = "";                                                               //Char[11]     Numero de documento
        public Int32 n_linea_3203h = 0;                                                                 //Int32        Numero de linea
        /// <summary>
        /// Holds up to 100 characters.
        /// </summary>
        public string comenta_3203h = "";                                                               //Char[100]    Comentario
    }
}
