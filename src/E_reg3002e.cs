using System;

namespace WSV001
{
    public class E_reg3002e
    {
        /// <summary>
        /// Catalogue entry for a record type, the 6-character code used by the history rows.
        /// </summary>
        public string tipo_record_3002e = "";                                                                              //Char[6]   Tipo de record
        public string descr_3002e = "";                                                                                    //Char[50]  Descripcion
        public string grupo_3002e = "";                                                                                    //Char[4]   Grupo 
        /// <summary>
        /// A Char[2] flag that marks the type as used in the order effectiveness report.
        /// </summary>
        public string efectividad_3002e = "";                                                                              //Char[2]   Se emplea en el informe de efectividad de pedidos
        public string statu_3002e = "";                                                                                    //Char[2]   Status
        public string creado_por_3002e = "";                                                                               //Char[31]  Registro creado por
        /// <summary>
        /// Creation and modification dates default to 1900-01-01.
        /// </summary>
        public DateTime fecha_cre_3002e = new DateTime(1900, 1, 1);                                                        //date      Fecha de creacion
        public string modifi_por_3002e = "";                                                                               //Char[31]  Registro modificado por
        public DateTime fecha_mod_3002e = new DateTime(1900, 1, 1);                                                        //date      Fecha de modificacion
    }
}
