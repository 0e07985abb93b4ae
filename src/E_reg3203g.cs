using System;

namespace WSV001
{
    public class E_reg3203g
    {
        /// <summary>
        /// Short description attached to an order line.
        /// </summary>
        public string compania_3203g = "";                                                              //Char[19] Compania
        public string sec_ped_3203g = "";                                                               //Char[19] Consecutivo
        public string doc_ped_3203g = "";                                                               //Char[11] Numero de documento
        public Int32 n_linea_3203g = 0;                                                                 //Int32    Numero de linea
        /// <summary>
        /// Holds at most 30 characters.
        /// </summary>
        public string descr_3203g = "";                                                                 //Char[30] Descripcion
    }
}
