/*
 * Holds seven strings and two DateTime fields, listed by E_Articulo as Lreg3001d. There are no
 * numeric fields, so every value is either an empty-by-default string or a fixed-default DateTime.
 */
using System;

namespace WSV001
{
    public class E_reg3001d
    {
        public string compania_3001d = "";
        public string clasifica_3001d = "";
        public string descr_3001d = "";
        public string grupo_3001d = "";
        public string statu_3001d = "";
        public string creado_por_3001d = "";
        public DateTime fecha_cre_3001d = new DateTime(1900, 1, 1);
        public string modifi_por_3001d = "";
        public DateTime fecha_mod_3001d = new DateTime(1900, 1, 1);
    }
}
