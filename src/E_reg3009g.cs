/*
 * 3009g row for one articulo and t_unidad, numbered by n_linea. It holds a cant_ini to cant_fin
 * band, a decimal descuento with tipo_cant and tipo_descu strings, a fecha_ini to fecha_fin
 * window, and tipos_cli and zonas text. Both bands start with equal bounds: quantities 0 and 0,
 * and dates the same fixed value.
 */
using System;

namespace WSV001
{
    public class E_reg3009g
    {
        public string compania_3009g = "";
        public string articulo_3009g = "";
        public string t_unidad_3009g = "";
        public int n_linea_3009g = 0;
        public decimal cant_ini_3009g = 0;
        public decimal cant_fin_3009g = 0;
        public string tipo_cant_3009g = "";
        public decimal descuento_3009g = 0;
        public string tipo_descu_3009g = "";
        public DateTime fecha_ini_3009g = new DateTime(1900, 1, 1);
        public DateTime fecha_fin_3009g = new DateTime(1900, 1, 1);
        public string tipos_cli_3009g = "";
        public string zonas_3009g = "";
        public string status_3009g = "";
        public string creado_por_3009g = "";
        public DateTime fecha_cre_3009g = new DateTime(1900, 1, 1);
        public string modifi_por_3009g = "";
        public DateTime fecha_mod_3009g = new DateTime(1900, 1, 1);
    }
}
