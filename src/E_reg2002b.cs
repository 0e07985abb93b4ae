/*
 * Flat 2002b record: nine strings, two decimals and two DateTime fields, defaulting to empty
 * strings, zero and a fixed DateTime.
 */
using System;

namespace WSV001
{
    public class E_reg2002b
    {
        public string compania_2002b = "";
        public string tipo_2002b = "";
        public string descr_2002b = "";
        public string inte_exte_2002b = "";
        public string statu_2002b = "";
        /// <summary>
        /// valor_2002b and valor_proye_2002b both start at 0, so an unassigned value cannot be told
        /// apart from an assigned zero.
        /// </summary>
        public decimal valor_2002b = 0;
        public decimal valor_proye_2002b = 0;
        public string apli_comi_2002b = "";
        public string apli_punto_2002b = "";
        public string creado_por_2002b = "";
        public DateTime fecha_cre_2002b = new DateTime(1900, 1, 1);
        public string modifi_por_2002b = "";
        public DateTime fecha_mod_2002b = new DateTime(1900, 1, 1);
    }
}
