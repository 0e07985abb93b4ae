using System;

namespace WSV001
{
    public class E_reg3201c
    {
        /// <summary>
        /// Discount row for a quotation line.
        /// </summary>
        public string compania_3201c = "";                                                              //Char[19]         Compania
        public string sec_cot_3201c = "";                                                               //Char[19]         Consecutivo
        public string doc_cot_3201c = "";                                                               //Char[11]         Numero de documento
        public Int32 n_linea_3201c = 0;                                                                 //Int32            Numero de linea
        /// <summary>
        /// Percentage declared as decimal(13,8). The amount below is declared as (23,8), giving it
        /// ten more integer digits.
        /// </summary>
        public decimal descuento_p_3201c = 0;                                                           //decimal(13,8)    Descuento en porciento
        public decimal descuento_v_3201c = 0;                                                           //decimal(23,8)    Descuento valor
    }
}
