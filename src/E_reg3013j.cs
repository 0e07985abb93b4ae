using System;

namespace WSV001
{
    public class E_reg3013j
    {
        /// <summary>
        /// Change log row for a return entry line, recording who changed it, where and why.
        /// </summary>
        public string compania_3013j = "";                                                                  //Char[19]     Compania
        public string sec_ent_3013j = "";                                                                   //Char[19]     Consecutivo
        public string doc_ent_3013j = "";                                                                   //Char[11]     Numero de documento
        public Int32 n_linea_3013j = 0;                                                                     //Int32        Numero de linea
        /// <summary>
        /// Name of the machine where the change was made, up to 25 characters.
        /// </summary>
        public string maquina_3013j = "";                                                                   //Char[25]     Maquina donde se modifico 
        public string empleado_3013j = "";                                                                  //Char[6]      Empleado que hizo la modificacion
        public DateTime fecha_3013j = new DateTime(1900, 1, 1);                                             //date         Fecha
        public string tipo_razon_3013j = "";                                                                //Char[6]      Tipo de razon
        /// <summary>
        /// "I" means added, "D" means deleted and "U" means modified.
        /// </summary>
        public string accion_3013j = "";                                                                    //Char[1]      Accion realizada                            "I" Agregado - "D" Borrado  - "U" Modificado 
        /// <summary>
        /// Code of the program used. "3014" is the return program and "0213" is invoicing.
        /// </summary>
        public string prog_usado_3013j = "";                                                                //Char[6]      Programa modificado                         "3014" Devolucion - "0213" Facturacion
        /// <summary>
        /// Holds up to 250 characters.
        /// </summary>
        public string razon_3013j = "";                                                                     //Char[250]    Razon de la modificacion
        /// <summary>
        /// Employee who authorized the change, distinct from the employee who made it.
        /// </summary>
        public string autoriza_3013j = "";                                                                  //Char[6]      Empleado que autoriza la modificacion
    }
}
