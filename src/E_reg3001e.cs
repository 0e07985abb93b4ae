/*
 * Record in E_Articulo.Lreg3001e that mixes code strings with numbers. Its decimal factor,
 * impuesto, comi and punto fields all start at 0, and its one int shares its stem with
 * dia_inv_standart_3003.
 */
using System;

namespace WSV001
{
    public class E_reg3001e
    {
        public string compania_3001e = "";
        public string tipo_art_3001e = "";
        public string descr_3001e = "";
        public string t_articulo_3001e = "";
        public string grupo_3001e = "";
        public string statu_3001e = "";
        public string apli_inv_3001e = "";
        public string entra_auto_3001e = "";
        /// <summary>
        /// factor_p1 to factor_p5 are five separate fields, not an array, so choosing one by number
        /// means mapping each index to its field by hand.
        /// </summary>
        public decimal factor_p1_3001e = 0;
        public decimal factor_p2_3001e = 0;
        public decimal factor_p3_3001e = 0;
        public decimal factor_p4_3001e = 0;
        public decimal factor_p5_3001e = 0;
        public decimal impuesto_3001e = 0;
        public decimal por_comi_3001e = 0;
        public decimal valor_comi_3001e = 0;
        public decimal por_punto_3001e = 0;
        public decimal valor_punto_3001e = 0;
        public int dia_inv_standart_3001e = 0;
        public string comando_3001e = "";
        public string creado_por_3001e = "";
        public DateTime fecha_cre_3001e = new DateTime(1900, 1, 1);
        public string modifi_por_3001e = "";
        public DateTime fecha_mod_3001e = new DateTime(1900, 1, 1);
    }
}
