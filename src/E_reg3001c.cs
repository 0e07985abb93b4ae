/*
 * Holds one almacen row per company with description, localizacion, employee, status, tipo, grupo
 * and audit fields. Strings start empty and both audit dates at 1900-01-01.
 */
using System;
using System.Web;

namespace WSV001
{
    public class E_reg3001c
    {
        
        public string compania_3001c = "";
        public string almacen_3001c = "";
        public string descr_3001c = "";
        public string localizacion_3001c = "";
        public string empleado_3001c = "";
        public string statu_3001c = "";
        public string tipo_3001c = "";
        public string grupo_3001c = "";

        public string creado_por_3001c = "";
        public DateTime fecha_cre_3001c = new DateTime(1900, 01, 01);
        public string modifi_por_3001c = "";
        public DateTime fecha_mod_3001c = new DateTime(1900, 01, 01);
    }
}
