using System;

namespace WSV001
{
    public class E_reg3013
    {
        /// <summary>
        /// Return entry header, keyed by company, entry sequence and entry number.
        /// </summary>
        public string compania_3013 = "";                                                                   //Char[19]      Compania
        public string sec_ent_3013 = "";                                                                    //Char[19]      Consecutivo interno por documento
        public string doc_ent_3013 = "";                                                                    //Char[11]      Número de documento
        public DateTime fecha_3013 = new DateTime(1900, 1, 1);                                              //date          Fecha
        public string tipo_doc_3013 = "";                                                                   //Char[3]       Tipo de Documento
        /// <summary>
        /// Left empty for a cash purchase.
        /// </summary>
        public string proveedor_3013 = "";                                                                  //Char[15]      Proveedor - (vacio si es de contado)
        public string vendedor_3013 = "";                                                                   //Char[6]       Vendedor o contacto
        public string zona_3013 = "";                                                                       //Char[3]       Zona del cliente
        public string empleado_3013 = "";                                                                   //Char[6]       Repango del cliente
        public string moneda_3013 = "";                                                                     //Char[3]       Moneda
        /// <summary>
        /// Declared as decimal(13,8).
        /// </summary>
        public decimal tasa_3013 = 0;                                                                       //decimal(13,8) Tasa de la moneda
        public string auto_cxp_3013 = "";                                                                   //Char[2]       En Transaccion
        public string contado_3013 = "";                                                                    //Char[2]       Compra de contado
        public string che_npieza_3013 = "";                                                                 //Char[2]       Es medida en cheque o Npieza
        public string salida_3013 = "";                                                                     //Char[2]       Dejar Salida Analisis
        public string statu_3013 = "";                                                                      //Char[2]       Status del documento
        public string audito_3013 = "";                                                                     //Char[2]       Documento auditado
        public string traspaso_3013 = "";                                                                   //Char[2]       Requiere Traspaso en Despacho
        /// <summary>
        /// Only the four codes NOR, ESP, NAP and EXC are listed. NOR taxes all prices, ESP only
        /// items that carry tax, NAP none and EXC marks an exemption.
        /// </summary>
        public string apli_impuesto_3013 = "";                                                              //Char[3]       Aplica impuesto    "NOR" = Todos los precios llevan impuesto
                                                                                                            //                              "ESP" = Solo los articulos que lo contienen
                                                                                                            //                              "NAP" = Ninguno
                                                                                                            //                              "EXC" = Exencion del impuesto
        public string n_aprobacion_3013 = "";                                                               //Char[20]      Numero de aprovacion
        public DateTime fecha_llega_3013 = new DateTime(1900, 1, 1);                                        //date          Fecha en que llega la facura
        /// <summary>
        /// Each pair of fields from here holds the sequence and number of a linked document: the
        /// payable, the purchase order and the purchase origin control.
        /// </summary>
        public string sec_cxp_3013 = "";                                                                    //Char[19]      Consecutivo cuentas por pagar
        public string doc_cxp_3013 = "";                                                                    //Char[11]      Numero documento cuentas por pagar
        public string sec_ord_3013 = "";                                                                    //Char[19]      Consecutivo Orden de Compra
        public string doc_ord_3013 = "";                                                                    //Char[11]      Numero documento de Compra
        public string sec_coc_3013 = "";                                                                    //Char[19]      Consecutivo control origen de compras
        public string doc_coc_3013 = "";                                                                    //Char[11]      Numero de documento de control origen de compras
        /// <summary>
        /// Number of days until due, with a default of 0.
        /// </summary>
        public Int32 dia_vence_3013 = 0;                                                                    //Int32         Dias vencimiento
        /// <summary>
        /// The money fields below are all declared as decimal(18,8).
        /// </summary>
        public decimal descuento_3013 = 0;                                                                  //decimal(18,8) Descuento del documento
        public decimal impuesto_3013 = 0;                                                                   //decimal(18,8) Impuestos
        public decimal valor_3013 = 0;                                                                      //decimal(18,8) Valor
        public decimal abono_3013 = 0;                                                                      //decimal(18,8) Abono
        public decimal valor_re_3013 = 0;                                                                   //decimal(18,8) Valor Real
        /// <summary>
        /// Amount in the currency of the payable, so it can differ from the value when the rate is
        /// not 1.
        /// </summary>
        public decimal valor_cxp_3013 = 0;                                                                  //decimal(18,8) Valor en moneda de la CXP
        public decimal cant_art_3013 = 0;                                                                   //decimal(18,8) Número de articulos
        /// <summary>
        /// Holds up to 25 characters.
        /// </summary>
        public string rnc_3013 = "";                                                                       //Char[25]      RNC o cedula
        public string com_fis_3013 = "";                                                                    //Char[2]       Comprobante fiscal
        public string a_impuesto_3013 = "";                                                                 //Char[25]      Autorizacion de impuesto
        /// <summary>
        /// "S" updates the real cost, and "N" updates neither the real cost nor the suggested cost.
        /// </summary>
        public string m_costo_real_3013 = "";                                                               //Char[1]       Recalculo costo real            "S" Actualiza el costo real - "N" No actualiza el costo real ni el sugerido
        /// <summary>
        /// "M" means manual and "A" means automatic.
        /// </summary>
        public string m_cr_ent_auto_3013 = "";                                                              //Char[1]       Automatico/Manual Calculo Costo Real x Ent.	"M"=Manual - "A"=Automatico
        public string m_cr_ent_manu_3013 = "";                                                              //Char[1]       Metodo Manual Calculo Costo Real x Ent.     "P"=Promedio - "P"=Promedio
        public string m_cs_ent_manu_3013 = "";                                                              //Char[1]       Metodo Manual Calculo Costo Sugerido x Ent. 
        /// <summary>
        /// Defaults to 1900-01-01, as do the creation and modification dates.
        /// </summary>
        public DateTime fecha_fac_3013 = new DateTime(1900, 1, 1);                                          //date          Fecha de factura de compra
        public string creado_por_3013 = "";                                                                 //Char[31]      Registro creado por
        public DateTime fecha_cre_3013 = new DateTime(1900, 1, 1);                                          //date          Fecha de creacion
        public string modifi_por_3013 = "";                                                                 //Char[31]      Registro modificado por
        public DateTime fecha_mod_3013 = new DateTime(1900, 1, 1);                                          //date          Fecha de modificacion
    }
}
