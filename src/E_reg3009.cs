/*
 * Holds the same nine fields as E_reg3007 under the 3009 suffix. E_Articulo lists it as Lreg3009,
 * beside the 3009a rows.
 */
using System;

namespace WSV001
{
    public class E_reg3009
    {
        public string compania_3009 = "";
        public string articulo_3009 = "";
        public string empleado_3009 = "";
        public string statu_3009 = "";
        public string descr_3009 = "";
        public string creado_por_3009 = "";
        public DateTime fecha_cre_3009 = new DateTime(1900, 1, 1);
        public string modifi_por_3009 = "";
        public DateTime fecha_mod_3009 = new DateTime(1900, 1, 1);
    }
}
