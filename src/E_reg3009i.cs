/*
 * Repeats the E_reg3009g layout under the 3009i suffix and adds articulo_o_3009i and
 * t_unidad_o_3009i, a second articulo and unit pair placed right after the quantity band. The
 * remaining fields keep the same order and the same zero, empty and fixed DateTime defaults.
 */
using System;

namespace WSV001
{
    public class E_reg3009i
    {
        public string compania_3009i = "";
        public string articulo_3009i = "";
        public string t_unidad_3009i = "";
        public int n_linea_3009i = 0;
        public decimal cant_ini_3009i = 0;
        public decimal cant_fin_3009i = 0;
        public string articulo_o_3009i = "";
        public string t_unidad_o_3009i = "";
        public string tipo_cant_3009i = "";
        public decimal descuento_3009i = 0;
        public string tipo_descu_3009i = "";
        public DateTime fecha_ini_3009i = new DateTime(1900, 1, 1);
        public DateTime fecha_fin_3009i = new DateTime(1900, 1, 1);
        public string tipos_cli_3009i = "";
        public string zonas_3009i = "";
        public string status_3009i = "";
        public string creado_por_3009i = "";
        public DateTime fecha_cre_3009i = new DateTime(1900, 1, 1);
        public string modifi_por_3009i = "";
        public DateTime fecha_mod_3009i = new DateTime(1900, 1, 1);
    }
}
