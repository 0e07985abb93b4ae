/*
 * Bundles debit-document headers, line texts and payments with command, credential and reply
 * strings; lists start null while every string starts empty.
 */
using System.Collections.Generic;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_Deb
    /// </summary>

    public class E_Deb
    {
        /// <summary>
        /// E_reg2007, E_reg2007h and E_reg2008 all carry compania, sec_deb and doc_deb fields.
        /// </summary>
        public List<E_reg2007> Lreg2007 = null;
        public List<E_reg2007h> Lreg2007h = null;
        public List<E_reg2008> Lreg2008 = null;

        public string cmd = "";
        public string tipo = "";
        public string serial = "";
        public string usuario = "";
        public string password = "";
        public string compania = "";
        public string vendedor = "";
        public string s_data = "";
        public string respuesta = "";
        public string descr_respu = "";
    }
}
