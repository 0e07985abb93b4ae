using System;

namespace WSV001
{
    public class E_reg3201a
    {
        /// <summary>
        /// Quotation line, keyed by the header key plus the line number.
        /// </summary>
        public string compania_3201a = "";                                                              //Char[19]      Compania
        public string sec_cot_3201a = "";                                                               //Char[19]      Consecutivo
        public string doc_cot_3201a = "";                                                               //Char[11]      Numero de documento
        public Int32 n_linea_3201a = 0;                                                                 //Int32         Numero de linea
        public string articulo_3201a = "";                                                              //Char[15]      Articulo
        public string almacen_3201a = "";                                                               //Char[4]       Almacen del articulo
        /// <summary>
        /// Each quantity and price comes in two forms: one in the purchase unit of measure, and one
        /// with the l suffix in the value unit.
        /// </summary>
        public string t_unidad_m_3201a = "";                                                            //Char[3]       Tipo de unidad de medida de la compra
        /// <summary>
        /// Declared as decimal(18,8). Quantities are decimal and can therefore be fractional.
        /// </summary>
        public decimal cant_art_3201a = 0;                                                              //decimal(18,8) Cantidad de articulos
        public decimal precio_b_3201a = 0;                                                              //decimal(18,8) Precio Bruto 
        public decimal precio_vn_3201a = 0;                                                             //decimal(18,8) Precio neto en la unida de valor
        public string t_unidad_l_3201a = "";                                                            //Char[3]       Tipo de unidad de la compra en unidad de valor
        /// <summary>
        /// The same quantity restated in the value unit given by t_unidad_l.
        /// </summary>
        public decimal cant_art_l_3201a = 0;                                                            //decimal(18,8) Cantidad de articulos en unidad de valor
        public decimal precio_bl_3201a = 0;                                                             //decimal(18,8) Precio Bruto en la unidad de valor
        public decimal precio_vnl_3201a = 0;                                                            //decimal(18,8) Precio neto en la unida de valor
        public decimal impuesto_3201a = 0;                                                              //decimal(18,8) Inpuestos 
        public decimal importe_3201a = 0;                                                               //decimal(18,8) Importe
        /// <summary>
        /// A one-character flag saying whether the tax is already included in the price, so the
        /// line amounts have to be read with it in mind.
        /// </summary>
        public string imp_inclu_precio_3201a = "";                                                      //Char[1]       El impuesto esta incluido en el precio
        public string espera_despacho_3201a = "";                                                       //Char[1]       Espera que el articulo despache para calificarlo
        /// <summary>
        /// Declared as decimal(18,8).
        /// </summary>
        public decimal cargo_adi_3201a = 0;                                                             //decimal(18,8) Cargo Adicional
    }
}
