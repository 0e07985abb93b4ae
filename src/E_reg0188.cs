/*
 * Holds seven strings and two DateTime fields, all with the _0188 suffix. Both dates start at the
 * value built in the initializer, not default(DateTime), so an unset check must compare with that
 * value.
 */
using System;

namespace WSV001
{
    public class E_reg0188
    {
        public string compania_0188 = "";
        public string vendedor_0188 = "";
        public string almacen_0188 = "";
        public string statu_0188 = "";
        public string comentario_0188 = "";
        public string creado_por_0188 = "";
        public DateTime fecha_cre_0188 = new DateTime(1900, 1, 1);
        public string modifi_por_0188 = "";
        public DateTime fecha_mod_0188 = new DateTime(1900, 1, 1);
    }
}
