using System;

namespace WSV001
{
    public class E_reg3014d
    {
        /// <summary>
        /// Return value at document level, linking an entry to an output with no line numbers.
        /// </summary>
        public string compania_3014d = "";                                                              //Char[19]      Compania
        public string sec_ent_3014d = "";                                                               //Char[19]      Consecutivo entrada
        public string doc_ent_3014d = "";                                                               //Char[11]      Numero de documento entrada
        public string sec_sal_3014d = "";                                                               //Char[19]      Consecutivo salida
        public string doc_sal_3014d = "";                                                               //Char[11]      Numero de documento salida
        /// <summary>
        /// Return type code, up to 6 characters.
        /// </summary>
        public string tipo_dev_3014d = "";                                                              //Char[6]       Tipo de la devolucion
        /// <summary>
        /// Declared as decimal(18,8).
        /// </summary>
        public decimal valor_3014d = 0;                                                                 //decimal(18,8) Valor de la devolucion
    }
}
