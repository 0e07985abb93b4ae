/*
 * Flat 3001b record of eight strings and two DateTime fields, listed in E_Articulo as Lreg3001b.
 * Strings default to empty and dates to a fixed non-default value.
 */
using System;

namespace WSV001
{
    public class E_reg3001b
    {
        public string compania_3001b = "";
        public string tramo_3001b = "";
        public string descr_3001b = "";
        public string localizacion_3001b = "";
        public string empleado_3001b = "";
        public string statu_3001b = "";
        public string creado_por_3001b = "";
        public DateTime fecha_cre_3001b = new DateTime(1900, 1, 1);
        public string modifi_por_3001b = "";
        public DateTime fecha_mod_3001b = new DateTime(1900, 1, 1);
    }
}
