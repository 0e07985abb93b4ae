using System;

namespace WSV001
{
    public class E_reg3201b
    {
        /// <summary>
        /// Tax row for a quotation line, keyed by the line key.
        /// </summary>
        public string compania_3201b = "";                                                              //Char[19] Compania
        public string sec_cot_3201b = "";                                                               //Char[19] Consecutivo
        public string doc_cot_3201b = "";                                                               //Char[11] Numero de documento
        public Int32 n_linea_3201b = 0;                                                                 //Int32    Numero de linea
        /// <summary>
        /// A 3-character tax code.
        /// </summary>
        public string impuesto_3201b = "";                                                              //Char[3]  Impuesto
        public string moneda_3201b = "";                                                                //Char[3]  Moneda
        public decimal tasa_3201b = 0;                                                                  //decimal  Tasa de la moneda
        /// <summary>
        /// "$" means the value is a fixed amount and "%" means it is a percentage, so the same
        /// value field is read two ways.
        /// </summary>
        public string valor_por_3201b = "";                                                             //Char[1]  Valor por: valor "$", porciento "%"
        public decimal valor_3201b = 0;                                                                 //decimal  Valor
    }
}
