using System;

namespace WSV001
{
    public class E_reg3203c
    {
        /// <summary>
        /// Discount row for an order line.
        /// </summary>
        public string compania_3203c = "";                                                              //Char[19]      Compania
        public string sec_ped_3203c = "";                                                               //Char[19]      Consecutivo
        public string doc_ped_3203c = "";                                                               //Char[11]      Numero
        public Int32 n_linea_3203c = 0;                                                                 //Int32         Numero de linea
        /// <summary>
        /// Percentage declared as decimal(13,8). The amount below is declared as decimal(23,8).
        /// </summary>
        public decimal descuento_p_3203c = 0;                                                           //decimal(13,8) Descuento en porciento
        public decimal descuento_v_3203c = 0;                                                           //decimal(23,8) Descuento valor
    }
}
