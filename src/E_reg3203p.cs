using System;

namespace WSV001
{
    public class E_reg3203p
    {
        /// <summary>
        /// Three extra charges per order line.
        /// </summary>
        public string compania_3203p = "";                                                              //Char[19]      Compania
        public string sec_ped_3203p = "";                                                               //Char[19]      Consecutivo
        public string doc_ped_3203p = "";                                                               //Char[11]      Numero de documento
        public Int32 n_linea_3203p = 0;                                                                 //Int32         Numero de linea
        public decimal cargo_adi_1_3203p = 0;                                                           //decimal       Cargo Adicional
        public decimal cargo_adi_2_3203p = 0;                                                           //decimal       Cargo Adicional
        public decimal cargo_adi_3_3203p = 0;                                                           //decimal       Cargo Adicional
    }
}
