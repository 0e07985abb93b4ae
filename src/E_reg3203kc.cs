using System;

namespace WSV001
{
    public class E_reg3203kc
    {
        /// <summary>
        /// Check commission row for an order line.
        /// </summary>
        public string compania_3203kc = "";                                                             //Char[19] Compania
        public string sec_ped_3203kc = "";                                                              //Char[19] Consecutivo
        public string doc_ped_3203kc = "";                                                              //Char[11] Numero de documento
        public Int32 n_linea_3203kc = 0;                                                                //Int32    Numero de linea
        public string tipo_doc_3203kc = "";                                                             //Char[3]  Tipo documento
        public decimal valor_comi_3203kc = 0;                                                           //decimal  Valor de la comision en cheque
    }
}
