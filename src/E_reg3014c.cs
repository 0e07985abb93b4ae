using System;

namespace WSV001
{
    public class E_reg3014c
    {
        /// <summary>
        /// Links a return entry line to an output line. The two sides carry separate line numbers.
        /// </summary>
        public string compania_3014c = "";                                                                  //Char[19]      Compañia
        public string sec_ent_3014c = "";                                                                   //Char[19]      Consecutivo entrada
        public string doc_ent_3014c = "";                                                                   //Char[11]      Numero de documento entrada
        /// <summary>
        /// Line number on the entry side.
        /// </summary>
        public Int32 n_linea_e_3014c = 0;                                                                   //Int32         Numero de linea entrada
        public string sec_sal_3014c = "";                                                                   //Char[19]      Consecutivo salida
        public string doc_sal_3014c = "";                                                                   //Char[11]      Numero de documento salida
        /// <summary>
        /// Line number on the output side.
        /// </summary>
        public Int32 n_linea_s_3014c = 0;                                                                   //Int32         Numero de linea salida
        /// <summary>
        /// Declared as decimal(18,8).
        /// </summary>
        public decimal valor_3014c = 0;                                                                     //decimal(18,8) Valor de la devolucion
    }
}
