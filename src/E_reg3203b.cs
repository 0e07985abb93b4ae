using System;

namespace WSV001
{
    public class E_reg3203b
    {
        /// <summary>
        /// Tax row for an order line.
        /// </summary>
        public string compania_3203b = "";                                                              //Char[19]      Compania
        public string sec_ped_3203b = "";                                                               //Char[19]      Consecutivo
        public string doc_ped_3203b = "";                                                               //Char[11]      Numero de documento
        public Int32 n_linea_3203b = 0;                                                                 //Int32         Numero de linea
        /// <summary>
        /// A 3-character tax code.
        /// </summary>
        public string impuesto_3203b = "";                                                              //Char[3]       Impuesto
        public string moneda_3203b = "";                                                                //Char[3]       Moneda
        public decimal tasa_3203b = 0;                                                                  //decimal       Tasa de la moneda
        /// <summary>
        /// "$" means a fixed amount and "%" means a percentage, so the value below is read
        /// according to this flag.
        /// </summary>
        public string valor_por_3203b = "";                                                             //Char[1]       Valor por: valor "$", porciento "%"
        public decimal valor_3203b = 0;                                                                 //decimal       Valor
    }
}
