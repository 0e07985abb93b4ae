using System;

namespace WSV001
{
    public class E_reg3201
    {
        /// <summary>
        /// Quotation header, keyed by company, sequence and document number. Child rows repeat this
        /// key.
        /// </summary>
        public string compania_3201 = "";                                                               //Char[19]      Compania
        public string sec_cot_3201 = "";                                                                //Char[19]      Consecutivo
        public string doc_cot_3201 = "";                                                                //Char[11]      Numero de documento
        public DateTime fecha_3201 = new DateTime(1900, 1, 1);                                          //date          Fecha
        public string tipo_doc_3201 = "";                                                               //Char[3]       Tipo de Documento
        /// <summary>
        /// Left empty for a cash sale, so an empty customer is meaningful and is not a missing
        /// value.
        /// </summary>
        public string cliente_3201 = "";                                                                //Char[15]      Cliente - (vacio si es de contado)
        public string vendedor_3201 = "";                                                               //Char[6]       Vendedor
        public string municipio_3201 = "";                                                              //Char[3]       Municipio del cliente
        public string zona_3201 = "";                                                                   //Char[3]       Zona del cliente
        public string empleado_3201 = "";                                                               //Char[6]       Repango del cliente
        public string moneda_3201 = "";                                                                 //Char[3]       Moneda
        /// <summary>
        /// Declared as decimal(13,8): five digits before the point and eight after.
        /// </summary>
        public decimal tasa_3201 = 0;                                                                   //decimal(13,8) Tasa de la moneda
        public string auto_cxc_3201 = "";                                                               //Char[2]       En Transaccion
        /// <summary>
        /// A Char[2] flag for a cash sale, which goes together with the empty customer field above.
        /// </summary>
        public string contado_3201 = "";                                                                //Char[2]       Venta de contado
        public string che_npieza_3201 = "";                                                             //Char[2]       Es medida en cheque o Npieza
        public string salida_3201 = "";                                                                 //Char[2]       Dejar Salida Analisis
        public string para_despacho_3201 = "";                                                          //Char[2]       Enviar a gestion de logistica
        public string statu_3201 = "";                                                                  //Char[2]       Status del documento
        public string paga_al_ven_3201 = "";                                                            //Char[2]       El cobro lo puede cobrar el vendedor
        public string audito_3201 = "";                                                                 //Char[2]       Documento auditado
        public string traspaso_3201 = "";                                                               //Char[2]       Requiere Traspaso en Despacho
        /// <summary>
        /// Only the four codes NOR, ESP, NAP and EXC are listed. NOR taxes every price, ESP taxes
        /// only items that carry tax, NAP taxes nothing and EXC marks an exemption.
        /// </summary>
        public string apli_impuesto_3201 = "";                                                          //Char[3]       Aplica impuesto    "NOR" = Todos los precios llevan impuesto
                                                                                                        //                              "ESP" = Solo los articulos que lo contienen
                                                                                                        //                              "NAP" = Ninguno
                                                                                                        //                              "EXC" = Exencion del impuesto
        public string t_precio_3201 = "";                                                               //Char[3]       Muestra los precios con la opcion NORMAL - MAXIMO - MINIMO
        /// <summary>
        /// Only one character wide, while the other flags in this header are two.
        /// </summary>
        public string espera_despacho_3201 = "";                                                        //Char[1]       Espera que el articulo despache para calificarlo
        /// <summary>
        /// Number of days until due, with a default of 0.
        /// </summary>
        public Int32 dia_vence_3201 = 0;                                                                //Int32         Dias Vencimiento
        /// <summary>
        /// The discount, tax, value and payment amounts are all declared as decimal(18,8).
        /// </summary>
        public decimal descuento_3201 = 0;                                                              //decimal(18,8) Descuento del documento
        public decimal impuesto_3201 = 0;                                                               //decimal(18,8) Inpuestos
        public decimal valor_3201 = 0;                                                                  //decimal(18,8) Valor
        public decimal abono_3201 = 0;                                                                  //decimal(18,8) Abono
        public decimal valor_re_3201 = 0;                                                               //decimal(18,8) Valor Real
        /// <summary>
        /// Amount expressed in the currency of the receivable, so it can differ from the value when
        /// the rate is not 1.
        /// </summary>
        public decimal valor_cxc_3201 = 0;                                                              //decimal(18,8) Valor en moneda de la CXC
        /// <summary>
        /// The item count is a decimal, so fractional quantities fit.
        /// </summary>
        public decimal cant_art_3201 = 0;                                                               //decimal(18,8) Número de articulos
        public string creado_por_3201 = "";                                                             //Char[31]      Registro creado por
        public DateTime fecha_cre_3201 = new DateTime(1900, 1, 1);                                      //date          Fecha de creacion
        public string modifi_por_3201 = "";                                                             //Char[31]      Registro modificado por
        public DateTime fecha_mod_3201 = new DateTime(1900, 1, 1);                                      //date          Fecha de modificacion
    }
}
