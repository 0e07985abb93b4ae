/*
 * Holds eight string fields and two DateTime fields, each with the _2002a suffix. Strings start
 * empty, and both DateTime fields start at the same fixed value, so a fresh instance never holds
 * default(DateTime).
 */
using System;

namespace WSV001
{
    public class E_reg2002a
    {
        public string compania_2002a = "";
        public string zona_2002a = "";
        public string descr_2002a = "";
        public string statu_2002a = "";
        public string apli_comi_2002a = "";
        public string apli_punto_2002a = "";
        public string creado_por_2002a = "";
        public DateTime fecha_cre_2002a = new DateTime(1900, 1, 1);
        public string modifi_por_2002a = "";
        public DateTime fecha_mod_2002a = new DateTime(1900, 1, 1);
    }
}
