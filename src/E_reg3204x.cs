using System;

namespace WSV001
{
    public class E_reg3204x
    {
        /// <summary>
        /// Signature of an order, one per order key.
        /// </summary>
        public string compania_3204x = "";                                                              //Char[19]  Compañia
        public string sec_ped_3204x = "";                                                               //Char[19]  Cosecutivo interno por documento
        public string doc_ped_3204x = "";                                                               //Char[11]  Número de documento
        /// <summary>
        /// Raw image bytes. The field defaults to null, so a missing signature arrives as null.
        /// </summary>
        public byte[] firma_3204x = null;                                                               //img       Firma
    }
}
