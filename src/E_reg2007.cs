using System;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_reg2007
    /// </summary>
    public class E_reg2007
    {
        /// <summary>
        /// Header of a debit note. The key is company plus sequence plus document number, and the
        /// other rows of the same note carry this same key.
        /// </summary>
        public string compania_2007 = "";                                                               //Char[19]                      Compania
        public string cliente_2007 = "";                                                                //Char[15]                      Codigo del cliente
        public string sec_deb_2007 = "";                                                                //Char[19]                      Consecutivo documento
        public string doc_deb_2007 = "";                                                                //Char[11]                      Numero documento
        /// <summary>
        /// Every date field starts at 1900-01-01, so an unset date never reaches the wire as null.
        /// </summary>
        public DateTime fecha_2007 = new DateTime(1900, 1, 1);                                          //date                          Fecha del documento
        public string tipo_doc_2007 = "";                                                               //Char[3]                       Tipo de Documento
        public string vendedor_2007 = "";                                                               //Char[6]                       Vendedor
        public string pais_2007 = "";                                                                   //Char[3]                       Pais
        public string provincia_2007 = "";                                                              //Char[3]                       Provincia
        public string municipio_2007 = "";                                                              //Char[3]                       Municipio 
        public string seccion_2007 = "";                                                                //Char[3]                       Sector
        public string paraje_2007 = "";                                                                 //Char[3]                       Sub-Sector
        public string zona_2007 = "";                                                                   //Char[3]                       Zona
        public string empleado_2007 = "";                                                               //Char[6]                       Repango
        public string statu_2007 = "";                                                                  //Char[2]                       Status del documento
        public string encadenado_2007 = "";                                                             //Char[2]                       Formulario de documentos
        public string paso_cnt_2007 = "";                                                               //Char[2]                       Pasado a contabilidad 
        public string audito_2007 = "";                                                                 //Char[1]                       Auditada por contabilidad
        /// <summary>
        /// Number of days until due, counted as a plain Int32 with a default of 0.
        /// </summary>
        public Int32 dia_vence_2007 = 0;                                                                //Int32                         Dias vencimiento
        /// <summary>
        /// Declared as decimal(18,8), room for ten digits before the point and eight after.
        /// </summary>
        public decimal valor_2007 = 0;                                                                  //decimal(18,8)                 Valor del documento
        public string moneda_2007 = "";                                                                 //Char[3]                       Moneda 
        /// <summary>
        /// Declared as decimal(13,8), which leaves five digits before the point for the rate.
        /// </summary>
        public decimal tasa_2007 = 0;                                                                   //decimal(13,8)                 Tasa de la [moneda)
        public string com_fis_2007 = "";                                                                //Char[2]                       Comprobante fiscal
        public string salida_2007 = "";                                                                 //Char[1]                       Dejar salida analisis
        public string unica_cambio_2007 = "";                                                           //Char[1]                       Solo se aplica al cambio
        public string creado_por_2007 = "";                                                             //Char[31]                      Creado por
        public DateTime fecha_cre_2007 = new DateTime(1900, 1, 1);                                      //date                          Fecha de creacion
        public string modifi_por_2007 = "";                                                             //Char[31]                      Modificado por
        public DateTime fecha_mod_2007 = new DateTime(1900, 1, 1);                                      //date                          Fecha de modificacion
        /// <summary>
        /// The field name uses the suffix 2008 even though it sits in the 2007 record, so the
        /// suffix cannot be taken as a guide to which record a field belongs to.
        /// </summary>
        public decimal abono_2008 = 0;                                                                  //decimal(18,8)                 Abono
    }
}
