/*
 * Records a discount on one line of a credit document, also tied to a salida document through
 * sec_sal and doc_sal.
 */
using System;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_reg2009c
    /// </summary>
    public class E_reg2009c
    {
        public string compania_2009c = "";                                                              //Char[19]
        public string sec_cre_2009c = "";                                                               //Char[19]
        public string doc_cre_2009c = "";                                                               //Char[11]
        public string sec_sal_2009c = "";                                                               //Char[19]
        public string doc_sal_2009c = "";                                                               //Char[11]
        public Int32 n_linea_2009c = 0;                                                                 //Int32
        /// <summary>
        /// decimal(13,8) means 13 digits with 8 after the point, leaving 5 before it, so the
        /// largest value is 99999.99999999.
        /// </summary>
        public decimal p_descu_2009c = 0;                                                               //decimal(13,8)
        /// <summary>
        /// Stored independently of p_descu: setting the percent to 10 does not fill this field, so
        /// 10 percent of 200 giving 20 must be computed by the caller; decimal(23,8) allows 15
        /// integer digits.
        /// </summary>
        public decimal v_descu_2009c = 0;                                                               //decimal(23,8)
    }
}
