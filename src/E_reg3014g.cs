using System;

namespace WSV001
{
    public class E_reg3014g
    {
        /// <summary>
        /// Returned amount and tax for each entry line.
        /// </summary>
        public string compania_3014g = "";                                                              //Char[19]      Compañia
        public string sec_ent_3014g = "";                                                               //Char[19]      Consecutivo entrada
        public string doc_ent_3014g = "";                                                               //Char[11]      Numero de documento entrada
        public Int32 n_linea_3014g = 0;                                                                 //Int32         Numero de linea entrada
        /// <summary>
        /// The amount and the tax are both declared as decimal(18,8).
        /// </summary>
        public decimal importe_dev_3014g = 0;                                                           //decimal(18,8) Importe
        public decimal impuesto_dev_3014g = 0;                                                          //decimal(18,8) Impuesto
    }
}
