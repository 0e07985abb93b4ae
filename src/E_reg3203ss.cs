using System;

namespace WSV001
{
    public class E_reg3203ss
    {
        /// <summary>
        /// Row linking an order line to a customer.
        /// </summary>
        public string compania_3203ss = "";                                                             //Char[19] Compania en la cual se creo el documento
        public string sec_ped_3203ss = "";                                                              //Char[19] Consecutivo del documento
        public string doc_ped_3203ss = "";                                                              //Char[11] Numero de documento
        public string cliente_3203ss = "";                                                              //Char[15] Cliente
        /// <summary>
        /// The line number comes after the customer field, unlike the usual field order of the
        /// other line rows.
        /// </summary>
        public Int32 n_linea_3203ss = 0;                                                                //Int32    Numero de linea
    }
}
