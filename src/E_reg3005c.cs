/*
 * Same shape as E_reg3005b, but with int rotacion_i and rotacion_f in place of the decimal reorden
 * values and no fecha_ult_venta field. The ints start at 0.
 */
using System;

namespace WSV001
{
    public class E_reg3005c
    {
        public string compania_3005c = "";
        public string articulo_3005c = "";
        public string almacen_3005c = "";
        public string t_unidad_3005c = "";
        public int rotacion_i_3005c = 0;
        public int rotacion_f_3005c = 0;
        public string creado_por_3005c = "";
        public DateTime fecha_cre_3005c = new DateTime(1900, 1, 1);
        public string modifi_por_3005c = "";
        public DateTime fecha_mod_3005c = new DateTime(1900, 1, 1);
    }
}
