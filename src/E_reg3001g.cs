/*
 * 3001g record whose grupo_3001g and second code ggrupo_3001g are both plain strings. It also
 * holds descr, statu, creado_por and modifi_por strings and two fixed-default DateTime fields,
 * with no numbers.
 */
using System;

namespace WSV001
{
    public class E_reg3001g
    {
        public string compania_3001g = "";
        public string grupo_3001g = "";
        public string descr_3001g = "";
        public string ggrupo_3001g = "";
        public string statu_3001g = "";
        public string creado_por_3001g = "";
        public DateTime fecha_cre_3001g = new DateTime(1900, 1, 1);
        public string modifi_por_3001g = "";
        public DateTime fecha_mod_3001g = new DateTime(1900, 1, 1);
    }
}
