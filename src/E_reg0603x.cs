using System;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_reg0603x
    /// </summary>
    public class E_reg0603x
    {
        /// <summary>
        /// Signature for a credit application visit, matched by company, date, seller and applicant
        /// name.
        /// </summary>
        public string compania_0603x = "";                                                              //Char[19]  Compañia
        public DateTime fecha_0603x = new DateTime(1900, 1, 1);                                         //date      Fecha de la visita
        public string vendedor_0603x = "";                                                              //Char[15]  Código del vendedor  (Vendedor que realizo la Visita)
        public string nombre_sol_0603x = "";                                                            //Char[40]  Nombre del solicitante que firma
        /// <summary>
        /// Raw signature bytes. The field defaults to null when there is no signature.
        /// </summary>
        public byte[] firma_0603x = null;                                                                    //image     Firma
    }
}
