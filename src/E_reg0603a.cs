using System;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_reg0603a
    /// </summary>
    public class E_reg0603a
    {
        /// <summary>
        /// Visit row for a credit application. It carries no application key, only company, date,
        /// seller and applicant name.
        /// </summary>
        public string compania_0603a = "";                                                              //Char[19]  Compania
        public DateTime fecha_0603a = new DateTime(1900, 1, 1);                                         //date      Fecha de la visita
        public string vendedor_0603a = "";                                                              //Char[15]  Código del vendedor
        /// <summary>
        /// Holds up to 250 characters.
        /// </summary>
        public string comentario_0603a = "";                                                            //Char[250] Comentario de la visita
        public string nombre_sol_0603a = "";                                                            //Char[40]  Nombre del solicitante
        /// <summary>
        /// Raw photo bytes. The field defaults to null.
        /// </summary>
        public byte[] foto_0603a = null;                                                                     //image     Foto
        public string creado_por_0603a = "";                                                            //Char[31]  Registro creado por
    }
}
