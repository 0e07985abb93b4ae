using System;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_reg2008
    /// </summary>
    public class E_reg2008
    {
        /// <summary>
        /// Payment row for a debit note, joined to the header through company, sequence and
        /// document.
        /// </summary>
        public string compania_2008 = "";                                                               //Char[19]     Compania
        public string sec_deb_2008 = "";                                                                //Char[19]     Consecutivo
        public string doc_deb_2008 = "";                                                                //Char[11]     Numero de documento
        public decimal abono_2008 = 0;                                                                  //decimal      Abono
    }
}
