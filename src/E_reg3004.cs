using System;

namespace WSV001
{
    public class E_reg3004
    {
        /// <summary>
        /// One history note for an item. The record type field links it to the type catalogue in
        /// E_reg3002e.
        /// </summary>
        public string compania_3004 = "";                                                                       //Char[19]  Compania
        public string articulo_3004 = "";                                                                       //Char[15]  Cod. del producto
        public string tipo_record_3004 = "";                                                                    //Char[6]   Tipo de record
        /// <summary>
        /// The date defaults to 1900-01-01 when the sender does not set it.
        /// </summary>
        public DateTime fecha_3004 = new DateTime(1900, 1, 1);                                                  //date      Fecha
        public string empleado_dig_3004 = "";                                                                   //Char[6]   Empleado que registra informacion
        /// <summary>
        /// Holds up to 100 characters of description.
        /// </summary>
        public string descr_3004 = "";                                                                          //Char[100] Descripcion
        public string statu_3004 = "";                                                                          //Char[2]   Status
        public string creado_por_3004 = "";                                                                     //Char[31]  Registro creado por
        public DateTime fecha_cre_3004 = new DateTime(1900, 1, 1);                                              //date      Fecha de creacion
        public string modifi_por_3004 = "";                                                                     //Char[31]  Registro modificado por
        public DateTime fecha_mod_3004 = new DateTime(1900, 1, 1);                                              //date      Fecha de modificacion
    }
}
