/*
 * Record listed in E_Facturas.Lreg3023. Its compania, sec_sal and doc_sal strings are the only
 * fields that every 3023 and 3024 record class in E_Facturas also has, each under its own suffix.
 */
using System;

namespace WSV001
{
    public class E_reg3023
    {
        public string compania_3023 = "";
        public string sec_sal_3023 = "";
        public string doc_sal_3023 = "";
        public DateTime fecha_3023 = new DateTime(1900, 1, 1);
        public string tipo_doc_3023 = "";
        public string cliente_3023 = "";
        public string vendedor_3023 = "";
        public string municipio_3023 = "";
        public string zona_3023 = "";
        public string empleado_3023 = "";
        public string moneda_3023 = "";
        public decimal tasa_3023 = 0;
        public string auto_cxc_3023 = "";
        public string contado_3023 = "";
        public string che_npieza_3023 = "";
        public string salida_3023 = "";
        public string para_despacho_3023 = "";
        public string statu_3023 = "";
        public string paga_al_ven_3023 = "";
        public string audito_3023 = "";
        public string traspaso_3023 = "";
        public string apli_impuesto_3023 = "";
        public string t_precio_3023 = "";
        public string espera_despacho_3023 = "";
        /// <summary>
        /// doc_ord_3023 stands alone, while the ped, cot and con references each come as a sec/doc
        /// string pair, all empty by default.
        /// </summary>
        public string doc_ord_3023 = "";
        public string sec_ped_3023 = "";
        public string doc_ped_3023 = "";
        public string sec_cot_3023 = "";
        public string doc_cot_3023 = "";
        public string sec_con_3023 = "";
        public string doc_con_3023 = "";
        /// <summary>
        /// dia_vence_3023 is the only int. The seven decimals after it all start at 0, so an unset
        /// total and a zero total look the same.
        /// </summary>
        public int dia_vence_3023 = 0;
        public decimal descuento_3023 = 0;
        public decimal impuesto_3023 = 0;
        public decimal valor_3023 = 0;
        public decimal abono_3023 = 0;
        public decimal valor_re_3023 = 0;
        public decimal valor_cxc_3023 = 0;
        public decimal cant_art_3023 = 0;
        /// <summary>
        /// com_fis_3023 and rnc_3023 are plain strings, and the class enforces no format or length
        /// on them.
        /// </summary>
        public string com_fis_3023 = "";
        public string rnc_3023 = "";
        public string creado_por_3023 = "";
        public DateTime fecha_cre_3023 = new DateTime(1900, 1, 1);
        public string modifi_por_3023 = "";
        public DateTime fecha_mod_3023 = new DateTime(1900, 1, 1);
    }
}
