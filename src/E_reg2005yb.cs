using System;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_reg2005yb
    /// </summary>

    public class E_reg2005yb
    {
        /// <summary>
        /// One photo of a customer with its classification and comment.
        /// </summary>
        public string compania_2005yb = "";                                 //Char[19]     Compañia
        public string cliente_2005yb = "";                                  //Char[15]     Cliente (Codigo)
        public string clasifica_2005yb = "";                                //Char[20]     Clasificacion de foto
        public string comentario_2005yb = "";                               //Char[250]    Comentario de la foto
        /// <summary>
        /// Raw image bytes. The field defaults to null when there is no photo.
        /// </summary>
        public byte[] foto_2005yb = null;                                        //image        Foto
        public string creado_por_2005yb = "";                               //Char[31]     Registro creado por
        /// <summary>
        /// Declared as datetime rather than date, so the time of day is kept.
        /// </summary>
        public DateTime fecha_cre_2005yb = new DateTime(1900, 1, 1);        //datetime     Fecha de creacion
    }
}
