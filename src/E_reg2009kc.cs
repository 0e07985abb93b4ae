/*
 * Holds a commission value for one line and document type of a credit document.
 */
using System;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_reg2009kc
    /// </summary>
    public class E_reg2009kc
    {
        public string compania_2009kc = "";                                                                 //Char[19]
        public string sec_cre_2009kc = "";                                                                  //Char[19]
        public string doc_cre_2009kc = "";                                                                  //Char[11]
        public Int32 n_linea_2009kc = 0;                                                                    //Int32
        public string tipo_doc_2009kc = "";                                                                 //Char[3]
        /// <summary>
        /// decimal(18,8) keeps 8 decimal places, so a commission such as 12.5 is held as
        /// 12.50000000 in the column.
        /// </summary>
        public decimal valor_comi_2009kc = 0;                                                               //decimal(18,8)
    }
}
