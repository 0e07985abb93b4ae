/*
 * Numbered line row under the 3023 leading fields, holding articulo, almacen and two unit groups.
 * One is t_unidad_m with cant_art, precio_b and precio_vn; the other is t_unidad_l with
 * cant_art_l, precio_bl and precio_vnl.
 */
namespace WSV001
{
    public class E_reg3023a
    {
        public string compania_3023a = "";
        public string sec_sal_3023a = "";
        public string doc_sal_3023a = "";
        public int n_linea_3023a = 0;
        public string articulo_3023a = "";
        public string almacen_3023a = "";
        public string t_unidad_m_3023a = "";
        public decimal cant_art_3023a = 0;
        public decimal precio_b_3023a = 0;
        public decimal precio_vn_3023a = 0;
        public string t_unidad_l_3023a = "";
        public decimal cant_art_l_3023a = 0;
        public decimal precio_bl_3023a = 0;
        public decimal precio_vnl_3023a = 0;
        /// <summary>
        /// impuesto, importe, comision, punto and cargo_adi are stored decimals that start at 0,
        /// and the class computes none of them from the prices.
        /// </summary>
        public decimal impuesto_3023a = 0;
        public decimal importe_3023a = 0;
        public string imp_inclu_precio_3023a = "";
        public string espera_despacho_3023a = "";
        public decimal comision_3023a = 0;
        public decimal punto_3023a = 0;
        public decimal cargo_adi_3023a = 0;
    }
}
