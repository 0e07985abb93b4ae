/*
 * Row type shared by E_Articulo.Lreg3009a and E_PrecioVenta.Lreg3009a. It holds articulo, an int
 * n_linea and t_unidad, then quantity, four costo fields, five prices, comi and punto values,
 * peso, volumen, largo, altura, ancho and three cargo_adi amounts, each decimal starting at 0.
 */
namespace WSV001
{
    public class E_reg3009a
    {
        public string compania_3009a = "";
        public string articulo_3009a = "";
        public int n_linea_3009a = 0;
        public string t_unidad_3009a = "";
        public decimal cant_art_3009a = 0;
        public decimal costo_c_3009a = 0;
        public decimal costo_fob_3009a = 0;
        public decimal costo_cf_3009a = 0;
        public decimal costo_ot_3009a = 0;
        /// <summary>
        /// precio_1 to precio_5 are separate fields, so choosing a price by level means mapping 1
        /// to 5 onto them by hand, and an unset level reads as 0.
        /// </summary>
        public decimal precio_1_3009a = 0;
        public decimal precio_2_3009a = 0;
        public decimal precio_3_3009a = 0;
        public decimal precio_4_3009a = 0;
        public decimal precio_5_3009a = 0;
        public decimal por_comi_3009a = 0;
        public decimal valor_comi_3009a = 0;
        public decimal peso_3009a = 0;
        public decimal volumen_3009a = 0;
        /// <summary>
        /// The four opera_ strings, opera_m, opera_e, opera_s and the later opera_b, all start
        /// empty.
        /// </summary>
        public string opera_m_3009a = "";
        public string opera_e_3009a = "";
        public string opera_s_3009a = "";
        public string statu_3009a = "";
        /// <summary>
        /// String flag that marks whether the price has ranges.
        /// </summary>
        public string tiene_rango_3009a = "";
        public decimal por_punto_3009a = 0;
        public decimal valor_punto_3009a = 0;
        public decimal largo_3009a = 0;
        public decimal altura_3009a = 0;
        public decimal ancho_3009a = 0;
        public decimal cargo_adi_1_3009a = 0;
        public decimal cargo_adi_2_3009a = 0;
        public decimal cargo_adi_3_3009a = 0;
        public string opera_b_3009a = "";
    }
}
