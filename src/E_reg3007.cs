/*
 * 3007 record holding compania, articulo and empleado strings with statu and descr. Its field list
 * matches E_reg3009 name for name apart from the suffix.
 */
using System;

namespace WSV001
{
    public class E_reg3007
    {
        public string compania_3007 = "";
        public string articulo_3007 = "";
        public string empleado_3007 = "";
        public string statu_3007 = "";
        public string descr_3007 = "";
        public string creado_por_3007 = "";
        public DateTime fecha_cre_3007 = new DateTime(1900, 1, 1);
        public string modifi_por_3007 = "";
        public DateTime fecha_mod_3007 = new DateTime(1900, 1, 1);
    }
}
