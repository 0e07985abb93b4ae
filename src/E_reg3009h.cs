/*
 * Matches E_reg3009g field for field, except that categoria_3009h replaces articulo, so the band,
 * descuento, date window and text fields sit under a categoria string. cant_ini and cant_fin are
 * decimals, so a band can have fractional bounds.
 */
using System;

namespace WSV001
{
    public class E_reg3009h
    {
        public string compania_3009h = "";
        public string categoria_3009h = "";
        public string t_unidad_3009h = "";
        public int n_linea_3009h = 0;
        public decimal cant_ini_3009h = 0;
        public decimal cant_fin_3009h = 0;
        public string tipo_cant_3009h = "";
        public decimal descuento_3009h = 0;
        public string tipo_descu_3009h = "";
        public DateTime fecha_ini_3009h = new DateTime(1900, 1, 1);
        public DateTime fecha_fin_3009h = new DateTime(1900, 1, 1);
        public string tipos_cli_3009h = "";
        public string zonas_3009h = "";
        public string status_3009h = "";
        public string creado_por_3009h = "";
        public DateTime fecha_cre_3009h = new DateTime(1900, 1, 1);
        public string modifi_por_3009h = "";
        public DateTime fecha_mod_3009h = new DateTime(1900, 1, 1);
    }
}
