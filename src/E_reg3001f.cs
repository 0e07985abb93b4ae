/*
 * 3001f record led by categoria_3001f with grupo, statu and the decimals porciento and p_prim_ano.
 * propor_ano_3001f is a string that starts empty, even though it sits beside those two decimals.
 */
using System;

namespace WSV001
{
    public class E_reg3001f
    {
        public string compania_3001f = "";
        public string categoria_3001f = "";
        public string descr_3001f = "";
        public string grupo_3001f = "";
        public string statu_3001f = "";
        public decimal porciento_3001f = 0;
        public decimal p_prim_ano_3001f = 0;
        public string propor_ano_3001f = "";
        public string creado_por_3001f = "";
        public DateTime fecha_cre_3001f = new DateTime(1900, 1, 1);
        public string modifi_por_3001f = "";
        public DateTime fecha_mod_3001f = new DateTime(1900, 1, 1);
    }
}
