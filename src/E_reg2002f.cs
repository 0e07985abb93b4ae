/*
 * Holds six strings and two DateTime fields and no numeric values. Every string starts empty, and
 * both dates share one fixed initial value.
 */
using System;

namespace WSV001
{
    public class E_reg2002f
    {
        public string compania_2002f = "";
        public string clasifica_2002f = "";
        public string descr_2002f = "";
        public string statu_2002f = "";
        public string creado_por_2002f = "";
        public DateTime fecha_cre_2002f = new DateTime(1900, 1, 1);
        public string modifi_por_2002f = "";
        public DateTime fecha_mod_2002f = new DateTime(1900, 1, 1);
    }
}
