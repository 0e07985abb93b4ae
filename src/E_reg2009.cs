/*
 * Record listed in E_RI.Lreg2009, mixing code strings, flag-like strings and seven decimals. Its
 * compania, sec_cre and doc_cre strings reappear under their own suffixes in E_reg2009a,
 * E_reg2009b and E_reg2009h.
 */
using System;

namespace WSV001
{
    public class E_reg2009
    {
        public string compania_2009 = "";
        public string cliente_2009 = "";
        public string sec_cre_2009 = "";
        public string doc_cre_2009 = "";
        /// <summary>
        /// fecha_2009, fecha_cre_2009 and fecha_mod_2009 all start at the fixed initializer value,
        /// so a test for an unset date must compare with that value, not with DateTime.MinValue.
        /// </summary>
        public DateTime fecha_2009 = new DateTime(1900, 1, 1);
        public string tipo_doc_2009 = "";
        public string vendedor_2009 = "";
        public string pais_2009 = "";
        public string provincia_2009 = "";
        public string municipio_2009 = "";
        public string seccion_2009 = "";
        public string paraje_2009 = "";
        public string zona_2009 = "";
        public string empleado_2009 = "";
        public string statu_2009 = "";
        public string encadenado_2009 = "";
        public string paso_cnt_2009 = "";
        public string audito_2009 = "";
        public string activo_2009 = "";
        public string tipo_cre_2009 = "";
        public string tiene_desc_2009 = "";
        public string impreso_2009 = "";
        public decimal p_descu_2009 = 0;
        public decimal v_descu_2009 = 0;
        public decimal abono_2009 = 0;
        public decimal valor_2009 = 0;
        /// <summary>
        /// There are two moneda/tasa pairs: moneda_2009 with tasa_2009, and moneda_doc_2009 with
        /// tasa_doc_2009. Both rates start at 0.
        /// </summary>
        public string moneda_2009 = "";
        public decimal tasa_2009 = 0;
        public string com_fis_2009 = "";
        public decimal valor_re_2009 = 0;
        public string moneda_doc_2009 = "";
        public decimal tasa_doc_2009 = 0;
        /// <summary>
        /// sec_cre_p_2009 and doc_cre_p_2009 repeat the sec_cre/doc_cre pair with a _p marker, and
        /// both start empty.
        /// </summary>
        public string sec_cre_p_2009 = "";
        public string doc_cre_p_2009 = "";
        public string creado_por_2009 = "";
        public DateTime fecha_cre_2009 = new DateTime(1900, 1, 1);
        public string modifi_por_2009 = "";
        public DateTime fecha_mod_2009 = new DateTime(1900, 1, 1);
    }
}
