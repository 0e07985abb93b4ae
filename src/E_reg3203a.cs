using System;

namespace WSV001
{
    public class E_reg3203a
    {
        /// <summary>
        /// Order line, keyed by the order key plus the line number.
        /// </summary>
        public string compania_3203a = "";                                                              //Char[19]        Compania
        public string sec_ped_3203a = "";                                                               //Char[19]        Consecutivo
        public string doc_ped_3203a = "";                                                               //Char[11]        Numero de documento
        public Int32 n_linea_3203a = 0;                                                                 //Int32           Numero de linea
        public string articulo_3203a = "";                                                              //Char[15]        Articulo
        public string almacen_3203a = "";                                                               //Char[4]         Almacen del articulo
        /// <summary>
        /// Quantities and prices come in two units: the purchase unit, and the value unit marked by
        /// the l suffix.
        /// </summary>
        public string t_unidad_m_3203a = "";                                                            //Char[3]         Tipo de unidad de medida de la compra
        /// <summary>
        /// Declared as decimal(18,8), which allows fractional quantities.
        /// </summary>
        public decimal cant_art_3203a = 0;                                                              //decimal(18,8)   Cantidad de articulos
        public decimal precio_b_3203a = 0;                                                              //decimal(18,8)   Precio Bruto
        public decimal precio_vn_3203a = 0;                                                             //decimal(18,8)   Precio neto en la unida de valor
        public string t_unidad_l_3203a = "";                                                            //Char[3]         Tipo de unidad de la compra en unidad de valor
        /// <summary>
        /// The same quantity restated in the value unit given by t_unidad_l.
        /// </summary>
        public decimal cant_art_l_3203a = 0;                                                            //decimal(18,8)   Cantidad de articulos en unidad de valor
        public decimal precio_bl_3203a = 0;                                                             //decimal(18,8)   Precio Bruto en la unidad de valor
        public decimal precio_vnl_3203a = 0;                                                            //decimal(18,8)   Precio neto en la unida de valor
        public decimal impuesto_3203a = 0;                                                              //decimal(18,8)   Inpuestos
        public decimal importe_3203a = 0;                                                               //decimal(18,8)   Importe
        /// <summary>
        /// A one-character flag saying whether the tax is already inside the price.
        /// </summary>
        public string imp_inclu_precio_3203a = "";                                                      //Char[1]         El impuesto esta incluido en el precio
        public string espera_despacho_3203a = "";                                                       //Char[1]         Espera que el articulo despache para calificarlo
        /// <summary>
        /// Declared as decimal(18,8).
        /// </summary>
        public decimal cargo_adi_3203a = 0;                                                             //decimal(18,8)   Cargo Adicional
    }
}
