using System;

namespace WSV001
{
    public class E_reg3201p
    {
        /// <summary>
        /// Three extra charges per quotation line, keyed like the other line rows.
        /// </summary>
        public string compania_3201p = "";                                                              //Char[19]         Compania
        public string sec_cot_3201p = "";                                                               //Char[19]         Consecutivo
        public string doc_cot_3201p = "";                                                               //Char[11]         Numero de documento
        public Int32 n_linea_3201p = 0;                                                                 //Int32            Numero de linea
        public decimal cargo_adi_1_3201p = 0;                                                           //decimal          Cargo Adicional
        public decimal cargo_adi_2_3201p = 0;                                                           //decimal          Cargo Adicional
        public decimal cargo_adi_3_3201p = 0;                                                           //decimal          Cargo Adicional
    }
}
