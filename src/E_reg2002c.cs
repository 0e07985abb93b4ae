/*
 * Same shape as E_reg2002b but led by categoria_2002c, with grupo_2002c in place of tipo,
 * inte_exte and the apli fields. Strings start empty, the two decimals at 0, and the dates at a
 * fixed DateTime.
 */
using System;

namespace WSV001
{
    public class E_reg2002c
    {
        public string compania_2002c = "";
        public string categoria_2002c = "";
        public string descr_2002c = "";
        public string statu_2002c = "";
        public decimal valor_2002c = 0;
        public decimal valor_proye_2002c = 0;
        public string grupo_2002c = "";
        public string creado_por_2002c = "";
        public DateTime fecha_cre_2002c = new DateTime(1900, 1, 1);
        public string modifi_por_2002c = "";
        public DateTime fecha_mod_2002c = new DateTime(1900, 1, 1);
    }
}
