using System;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_reg2007h
    /// </summary>
    public class E_reg2007h
    {
        /// <summary>
        /// Free-text concept lines for a debit note, one per line number under the note's key.
        /// </summary>
        public string compania_2007h = "";                                                              //Char[19]     Compania
        public string sec_deb_2007h = "";                                                               //Char[19]     Consecutivo
        public string doc_deb_2007h = "";                                                               //Char[11]     Numero de documento
        public Int32 n_linea_2007h = 0;                                                                 //Int32        Numero de linea
        /// <summary>
        /// Holds up to 250 characters, the widest text column in this note.
        /// </summary>
        public string concepto_2007h = "";                                                              //Char[250]    Concepto / Descripcion
    }
}
