/*
 * 3005b record holding articulo, almacen and t_unidad strings with decimal reorden_i and reorden_f
 * values. fecha_ult_venta_3005b starts at the same fixed initializer value as the other dates
 * until it is set.
 */
using System;

namespace WSV001
{
    public class E_reg3005b
    {
        public string compania_3005b = "";
        public string articulo_3005b = "";
        public string almacen_3005b = "";
        public string t_unidad_3005b = "";
        public decimal reorden_i_3005b = 0;
        public decimal reorden_f_3005b = 0;
        public DateTime fecha_ult_venta_3005b = new DateTime(1900, 1, 1);
        public string creado_por_3005b = "";
        public DateTime fecha_cre_3005b = new DateTime(1900, 1, 1);
        public string modifi_por_3005b = "";
        public DateTime fecha_mod_3005b = new DateTime(1900, 1, 1);
    }
}
