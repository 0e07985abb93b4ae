using System.Collections.Generic;

namespace WSV001
{
    /// <summary>
    /// Stock envelope. The request fields travel together with the result in respuesta and
    /// descr_respu.
    /// </summary>
    public class E_Inventario
    {
        public List<E_reg3017> Lreg3017;
        public List<E_reg0188> Lreg0188;
        public List<E_reg3019> Lreg3019;
        public List<E_reg3019a> Lreg3019a;
        public string cmd = "";
        public string tipo = "";
        public string serial = "";
        public string usuario = "";
        /// <summary>
        /// The credentials are sent inside the payload itself.
        /// </summary>
        public string password = "";
        public string compania = "";
        public string vendedor = "";
        public string s_data = "";
        public string respuesta = "";
        public string descr_respu = "";
    }
}
