using System;

namespace WSV001
{
    public class E_reg3014e
    {
        /// <summary>
        /// Quantity returned for each pairing of an entry line and an output line.
        /// </summary>
        public string compania_3014e = "";                                                              //Char[19]      Compañia
        public string sec_ent_3014e = "";                                                               //Char[19]      Consecutivo entrada
        public string doc_ent_3014e = "";                                                               //Char[11]      Numero de documento entrada
        public Int32 n_linea_e_3014e = 0;                                                               //Int32         Numero de linea entrada
        public string sec_sal_3014e = "";                                                               //Char[19]      Consecutivo salida
        public string doc_sal_3014e = "";                                                               //Char[11]      Numero de documento salida
        public Int32 n_linea_s_3014e = 0;                                                               //Int32         Numero de linea salida
        /// <summary>
        /// A third key, entry to apply to, used when the returned item belongs to a fiscal document
        /// that carries another entry and the change has been authorized. It can be empty when that
        /// does not apply.
        /// </summary>
        public string sec_ent_a_3014e = "";                                                             //Char[19]      Consecutivo entrada aplicar a (es para cuando se devuelve un articulo de un documento de fiscal y esta lleva otra entrada y se ha autorizado el cambio)
        public string doc_ent_a_3014e = "";                                                             //Char[11]      Numero de documento entrada aplicar a
        /// <summary>
        /// Line number for the entry to apply to.
        /// </summary>
        public Int32 n_linea_ea_3014e = 0;                                                              //Int32         Numero de linea entrada aplicar a
        /// <summary>
        /// Declared as decimal(18,8), which allows fractional quantities.
        /// </summary>
        public decimal cant_art_3014e = 0;                                                              //decimal(18,8) Cantidad de articulos
    }
}
