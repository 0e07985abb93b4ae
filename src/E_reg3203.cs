using System;

namespace WSV001
{
    public class E_reg3203
    {
        /// <summary>
        /// Order header, keyed by company, sequence and order number. Child rows repeat this key.
        /// </summary>
        public string compania_3203 = "";                                                               //Char[19]      Compania
        public string sec_ped_3203 = "";                                                                //Char[19]      Consecutivo
        public string doc_ped_3203 = "";                                                                //Char[11]      Numero de documento
        public DateTime fecha_3203 = new DateTime(1900, 1, 1);                                          //date          Fecha
        public string tipo_doc_3203 = "";                                                               //Char[3]       Tipo de Documento
        /// <summary>
        /// Left empty for a cash sale, so an empty value here is meaningful.
        /// </summary>
        public string cliente_3203 = "";                                                                //Char[15]      Cliente - (vacio si es de contado)
        public string vendedor_3203 = "";                                                               //Char[6]       Vendedor
        public string municipio_3203 = "";                                                              //Char[3]       Municipio del cliente
        public string zona_3203 = "";                                                                   //Char[3]       Zona del cliente
        public string empleado_3203 = "";                                                               //Char[6]       Repango del cliente
        public string moneda_3203 = "";                                                                 //Char[3]       Moneda
        /// <summary>
        /// Declared as decimal(13,8): five integer digits and eight decimals.
        /// </summary>
        public decimal tasa_3203 = 0;                                                                   //decimal(13,8) Tasa de la moneda
        public string auto_cxc_3203 = "";                                                               //Char[2]       En Transaccion
        public string contado_3203 = "";                                                                //Char[2]       Venta de contado
        public string che_npieza_3203 = "";                                                             //Char[2]       Es medida en cheque o Npieza
        public string salida_3203 = "";                                                                 //Char[2]       Dejar Salida Analisis
        public string para_despacho_3203 = "";                                                          //Char[2]       Enviar a gestion de logistica
        public string statu_3203 = "";                                                                  //Char[2]       Status del documento
        public string paga_al_ven_3203 = "";                                                            //Char[2]       El cobro lo puede cobrar el vendedor
        public string audito_3203 = "";                                                                 //Char[2]       Documento auditado
        public string traspaso_3203 = "";                                                               //Char[2]       Requiere Traspaso en Despacho
        /// <summary>
        /// Only the four codes NOR, ESP, NAP and EXC are listed. NOR taxes all prices, ESP only
        /// items that carry tax, NAP none and EXC marks an exemption.
        /// </summary>
        public string apli_impuesto_3203 = "";                                                          //Char[3]       Aplica impuesto    "NOR" = Todos los precios llevan impuesto
                                                                                                        //                              "ESP" = Solo los articulos que lo contienen
                                                                                                        //                              "NAP" = Ninguno
                                                                                                        //                              "EXC" = Exencion del impuesto
        public string t_precio_3203 = "";                                                               //Char[3]       Muestra los precios con la opcion NORMAL - MAXIMO - MINIMO
        /// <summary>
        /// One character wide, while the neighbouring flags are two.
        /// </summary>
        public string espera_despacho_3203 = "";                                                        //Char[1]       Espera que el articulo despache para calificarlo
        /// <summary>
        /// Purchase order number with 11 characters and no sequence field of its own.
        /// </summary>
        public string doc_ord_3203 = "";                                                                //Char[11]      Orden de Compra
        /// <summary>
        /// Together with the next field, this is the key of the quotation the order comes from.
        /// Both are empty when the order has no quotation.
        /// </summary>
        public string sec_cot_3203 = "";                                                                //Char[19]      Consecutivo Cotizacion
        public string doc_cot_3203 = "";                                                                //Char[11]      Numero de Cotizacion
        /// <summary>
        /// Number of days until due, with a default of 0.
        /// </summary>
        public Int32 dia_vence_3203 = 0;                                                                //Int32         Dias Vencimiento
        /// <summary>
        /// The money fields below are all declared as decimal(18,8).
        /// </summary>
        public decimal descuento_3203 = 0;                                                              //decimal(18,8) Descuento del documento
        public decimal impuesto_3203 = 0;                                                               //decimal(18,8) Inpuestos
        public decimal valor_3203 = 0;                                                                  //decimal(18,8) Valor
        public decimal abono_3203 = 0;                                                                  //decimal(18,8) Abono
        public decimal valor_re_3203 = 0;                                                               //decimal(18,8) Valor Real
        /// <summary>
        /// Amount in the currency of the receivable, so it can differ from the value when the rate
        /// is not 1.
        /// </summary>
        public decimal valor_cxc_3203 = 0;                                                              //decimal(18,8) Valor en moneda de la CXC
        /// <summary>
        /// A decimal count, so fractional quantities fit.
        /// </summary>
        public decimal cant_art_3203 = 0;                                                               //decimal(18,8) Número de articulos
        public string creado_por_3203 = "";                                                             //Char[31]      Registro creado por
        /// <summary>
        /// Creation and modification dates default to 1900-01-01.
        /// </summary>
        public DateTime fecha_cre_3203 = new DateTime(1900, 1, 1);                                      //date          Fecha de creacion
        public string modifi_por_3203 = "";                                                             //Char[31]      Registro modificado por
        public DateTime fecha_mod_3203 = new DateTime(1900, 1, 1);                                      //date          Fecha de modificacion
    }
}
