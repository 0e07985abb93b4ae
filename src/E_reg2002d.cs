/*
 * Flat 2002d record with six strings, the decimal pair valor and valor_proye, and two DateTime
 * fields. The initializers give empty strings, zeros and a fixed non-default DateTime.
 */
using System;

namespace WSV001
{
    public class E_reg2002d
    {
        public string compania_2002d = "";
        public string grupo_2002d = "";
        public string descr_2002d = "";
        public string statu_2002d = "";
        public decimal valor_2002d = 0;
        public decimal valor_proye_2002d = 0;
        public string creado_por_2002d = "";
        public DateTime fecha_cre_2002d = new DateTime(1900, 1, 1);
        public string modifi_por_2002d = "";
        public DateTime fecha_mod_2002d = new DateTime(1900, 1, 1);
    }
}
