using System;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_reg2003x
    /// </summary>

    public class E_reg2003x
    {
        /// <summary>
        /// One location fix for a seller at a given date.
        /// </summary>
        public string compania_2003x = "";                             //Char[19]     Compania
        /// <summary>
        /// Declared as Char[15], while the vendedor fields in the document headers are Char[6].
        /// </summary>
        public string vendedor_2003x = "";                             //Char[15]     Código del vendedor
        public DateTime fecha_2003x = new DateTime(1900, 1, 1);        //date         Fecha de la ubicación
        /// <summary>
        /// Latitude, longitude and altitude travel as text of up to 50 characters, so they must be
        /// parsed before any numeric use.
        /// </summary>
        public string latitud_2003x = "";                              //Char[50]     Coordenada latitud
        public string longitud_2003x = "";                             //Char[50]     Coordenada longitud
        public string altitud_2003x = "";                              //Char[50]     Altitud de la ubicación
    }
}
