/*
 * Row listed in E_Inventario.Lreg3017, led by compania, sec_ent, doc_ent and an int n_linea. It
 * holds articulo, almacen, t_unidad, a decimal quantity, costo_real_m and a fecha_v that starts at
 * the fixed DateTime.
 */
using System;

namespace WSV001
{
    public class E_reg3017
    {
        public string compania_3017 = "";
        public string sec_ent_3017 = "";
        public string doc_ent_3017 = "";
        public int n_linea_3017 = 0;
        public string articulo_3017 = "";
        public string almacen_3017 = "";
        public string t_unidad_3017 = "";
        public decimal cant_art_3017 = 0;
        public decimal costo_real_m_3017 = 0;
        public DateTime fecha_v_3017 = new DateTime(1900, 1, 1);
    }
}
