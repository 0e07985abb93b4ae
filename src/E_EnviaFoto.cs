/*
 * Carries client photo records alongside the common command, credential and reply strings; the
 * list starts null until assigned.
 */
using System.Collections.Generic;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_EnviaFoto
    /// </summary>

    public class E_EnviaFoto
    {
        /// <summary>
        /// Each E_reg2005yb keeps its image as raw bytes in foto_2005yb, which defaults to null.
        /// </summary>
        public List<E_reg2005yb> Lreg2005yb = null;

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
