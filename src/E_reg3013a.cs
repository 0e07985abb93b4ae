using System;

namespace WSV001
{
    public class E_reg3013a
    {                                                                              
        /// <summary>
        /// Return entry line, keyed by the entry key plus the line number.
        /// </summary>
        public string compania_3013a = "";                                                                  //Char[19]            Compania
        public string sec_ent_3013a = "";                                                                   //Char[19]            Consecutivo
        public string doc_ent_3013a = "";                                                                   //Char[11]            Numero documento
        public Int32 n_linea_3013a = 0;                                                                     //Int32               Numero de linea
        public string articulo_3013a = "";                                                                  //Char[15]            Articulo
        public string almacen_3013a = "";                                                                   //Char[4]             Almacen del articulo
        /// <summary>
        /// Quantities and costs come in two units: the purchase unit, and the value unit marked by
        /// the l suffix.
        /// </summary>
        public string t_unidad_m_3013a = "";                                                                //Char[3]             Tipo de unidad de medida de la compra
        /// <summary>
        /// Declared as decimal(18,8), which allows fractional quantities.
        /// </summary>
        public decimal cant_art_3013a = 0;                                                                  //decimal(18,8)       Cantidad del articulo
        public decimal costo_pro_c_3013a = 0;                                                               //decimal(18,8)       Costo Promedio
        /// <summary>
        /// The value in the same column as in the other currencies.
        /// </summary>
        public decimal costo_pro_vn_3013a = 0;                                                              //decimal(18,8)       Costo promedio neto en la unida de valor
                                                                                                                                       //                            (Para mostrar en sus diferentes monedas)
        public string t_unidad_l_3013a = "";                                                                //Char[3]             Tipo de unidad de la compra en unidad de valor
        /// <summary>
        /// The same quantity restated in the value unit given by t_unidad_l.
        /// </summary>
        public decimal cant_art_l_3013a = 0;                                                                //decimal(18,8)       Cantidad de articulos en unidad de valor
        public decimal costo_pro_cl_3013a = 0;                                                              //decimal(18,8)       Costo Promedio en la unidad de valor
        public decimal costo_pro_vnl_3013a = 0;                                                             //decimal(18,8)       Costo Promedio neto en la unida de valor
        public decimal impuesto_3013a = 0;                                                                  //decimal(18,8)       Inpuestos
        public decimal importe_3013a = 0;                                                                   //decimal(18,8)       Importe
        /// <summary>
        /// "S" or "N", telling whether the tax is already inside the cost.
        /// </summary>
        public string imp_inclu_precio_3013a = "";                                                          //Char[1]             El impuesto esta incluido en el costo : S/N
        /// <summary>
        /// Expiry date for each line. It defaults to 1900-01-01 when not set.
        /// </summary>
        public DateTime fecha_v_3013a = new DateTime(1900, 1, 1);                                           //DateTime            Fecha de vencimiento comparar por reglon
        /// <summary>
        /// Average, real and suggested costs each come as a quartet: purchase unit, net purchase
        /// unit, value unit and net value unit.
        /// </summary>
        public decimal costo_real_m_3013a = 0;                                                              //decimal(18,8)       Costo real articulo
        public decimal costo_real_vnm_3013a = 0;                                                            //decimal(18,8)       Costo promedio neto en la unida de valor
        public decimal costo_real_l_3013a = 0;                                                              //decimal(18,8)       Costo real articulo en la unidad de valor
        public decimal costo_real_vnl_3013a = 0;                                                            //decimal(18,8)       Costo promedio neto en la unida de valor
        public decimal costo_sug_m_3013a = 0;                                                               //decimal(18,8)       Costo sugerido articulo
        public decimal costo_sug_vnm_3013a = 0;                                                             //decimal(18,8)       Costo promedio neto en la unida de valor
        public decimal costo_sug_l_3013a = 0;                                                               //decimal(18,8)       Costo sugerido articulo en la unidad de valor
        public decimal costo_sug_vnl_3013a = 0;                                                             //decimal(18,8)       Costo promedio neto en la unida de valor
        /// <summary>
        /// Conversion factor from the item's unit to the value unit.
        /// </summary>
        public decimal factor_real_3013a = 0;                                                               //decimal(18,8)       Factor real de la unidad articulo a la unidad de valor
        /// <summary>
        /// The suggested counterpart of the real factor above.
        /// </summary>
        public decimal factor_sug_3013a = 0;                                                                //decimal(18,8)       Factor sugerido de la unidad articulo a la unidad de valor
    }
}
