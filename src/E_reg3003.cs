/*
 * Record listed in E_Articulo.Lreg3003, led by compania_3003 and articulo_3003. The articulo stem
 * recurs in E_reg3003b, E_reg3005b, E_reg3005c, E_reg3007, E_reg3007a, E_reg3009, E_reg3009a,
 * E_reg3009g and E_reg3009i. Its tramo, clasifica, categoria and grupo fields are plain strings
 * with the same stems as fields of the 3001 records.
 */
using System;

namespace WSV001
{
    public class E_reg3003
    {
        public string compania_3003 = "";
        public string articulo_3003 = "";
        public string descr_3003 = "";
        public string descr_i_3003 = "";
        public string referencia_3003 = "";
        public string n_pieza_3003 = "";
        public string proveedor_3003 = "";
        public string fabricante_3003 = "";
        public string almacen_3003 = "";
        public string tramo_3003 = "";
        public string clasifica_3003 = "";
        public string tipo_3003 = "";
        public string categoria_3003 = "";
        public string grupo_3003 = "";
        /// <summary>
        /// t_unidad, t_unidad_oe, t_unidad_os and, further down, t_unidad_b are four independent
        /// strings, and no field ties them together.
        /// </summary>
        public string t_unidad_3003 = "";
        public string t_unidad_oe_3003 = "";
        public string t_unidad_os_3003 = "";
        public string c_nreorden_3003 = "";
        public string apli_inv_3003 = "";
        public string entra_auto_3003 = "";
        public string statu_3003 = "";
        public decimal por_comi_3003 = 0;
        public decimal valor_comi_3003 = 0;
        /// <summary>
        /// These four dia_ fields are decimals, while dia_inv_standart_3003 is an int, so only
        /// these four can hold fractions.
        /// </summary>
        public decimal dia_recibir_3003 = 0;
        public decimal dia_entrega_3003 = 0;
        public decimal dia_vence_ent_3003 = 0;
        public decimal dia_uso_sal_3003 = 0;
        public string moneda_3003 = "";
        public string espera_despacho_3003 = "";
        /// <summary>
        /// imp_inclu_precio_3003 and espera_despacho_3003 are strings, not bools, and reappear on
        /// E_reg3023a. The class limits neither one to particular values.
        /// </summary>
        public string imp_inclu_precio_3003 = "";
        public string bandeja_3003 = "";
        public string n_c_barra_3003 = "";
        public string n_record_en_fac_3003 = "";
        public decimal por_punto_3003 = 0;
        public decimal valor_punto_3003 = 0;
        public string no_apli_costo_real_3003 = "";
        public string no_apli_cxp_3003 = "";
        public string t_unidad_b_3003 = "";
        public int dia_inv_standart_3003 = 0;
        public string comando_3003 = "";
        public string ref_suplidor_3003 = "";
        public string n_i_certificado_3003 = "";
        public string no_aplica_oferta_3003 = "";
        public string no_aplica_descuento_3003 = "";
        public string creado_por_3003 = "";
        public DateTime fecha_cre_3003 = new DateTime(1900, 1, 1);
        public string modifi_por_3003 = "";
        public DateTime fecha_mod_3003 = new DateTime(1900, 1, 1);
    }
}
