/*
 * Holds one payment-instrument line of a credit document: type, instrument number, amount,
 * description, date and audit and deposit flags.
 */
using System;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_reg2009k
    /// </summary>
    public class E_reg2009k
    {
        public string compania_2009k = "";                                                                  //Char[19]
        /// <summary>
        /// sec_cre and doc_cre match the same-named fields in E_reg2009c and E_reg2009kc.
        /// </summary>
        public string sec_cre_2009k = "";                                                                   //Char[19]
        public string doc_cre_2009k = "";                                                                   //Char[11]
        /// <summary>
        /// Together with compania, sec_cre and doc_cre, the line number distinguishes several
        /// instruments on one document.
        /// </summary>
        public Int32 n_linea_2009k = 0;                                                                     //Int32
        public string tipo_doc_2009k = "";                                                                  //Char[3]
        public string doc_num_2009k = "";                                                                   //Char[21]
        /// <summary>
        /// decimal(18,8) leaves 10 digits before the point, so the largest amount is
        /// 9999999999.99999999.
        /// </summary>
        public decimal valor_2009k = 0;                                                                     //decimal(18,8)
        public string descr_2009k = "";                                                                     //Char[61]
        public DateTime fecha_2009k = new DateTime(1900, 1, 1);                                             //date
        /// <summary>
        /// auditada and depositada are Char[2] strings, not booleans, while the matching flags in
        /// E_reg3203k are Char[1].
        /// </summary>
        public string auditada_2009k = "";                                                                  //Char[2]
        public string depositada_2009k = "";                                                                //Char[2]
    }
}
