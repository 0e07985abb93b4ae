/*
 * Carries a return as entry headers, lines, change-log entries, comments and link records, with
 * the same command, credential and reply strings as E_Deb.
 */
using System.Collections.Generic;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_Devolucion
    /// </summary>
    public class E_Devolucion
    {
        public List<E_reg3013> Lreg3013 = null;
        public List<E_reg3013a> Lreg3013a = null;
        public List<E_reg3013j> Lreg3013j = null;
        /// <summary>
        /// E_reg3014c and E_reg3014e pair one entry line with one salida line, while E_reg3014d and
        /// E_reg3014f link whole documents instead of lines.
        /// </summary>
        public List<E_reg3014c> Lreg3014c = null;
        public List<E_reg3014g> Lreg3014g = null;
        public List<E_reg3014e> Lreg3014e = null;
        public List<E_reg3013h> Lreg3013h = null;
        public List<E_reg3014f> Lreg3014f = null;
        public List<E_reg3014d> Lreg3014d = null;

        /// <summary>
        /// The strings start empty, so an unset reply reads as an empty string rather than null.
        /// </summary>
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
