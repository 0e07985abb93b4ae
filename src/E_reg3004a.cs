using System;

namespace WSV001
{
    public class E_reg3004a
    {
        /// <summary>
        /// Observation lines for an item history note. This row carries no company field, so it
        /// joins only on item, record type, date and line number.
        /// </summary>
        public string articulo_3004a = "";                                                                                 //Char[15]  Cod. del producto
        public string tipo_record_3004a = "";                                                                              //Char[6]   Tipo de record
        public DateTime fecha_3004a = new DateTime(1900, 1, 1);                                                            //date      Fecha
        public Int32 n_linea_3004a = 0;                                                                                    //Int32     Numero de linea
        /// <summary>
        /// Holds up to 250 characters.
        /// </summary>
        public string observacion_3004a = "";                                                                              //Char[250] Observacion
    }
}
