using System;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_reg0604
    /// </summary>
    public class E_reg0604
    {
        /// <summary>
        /// Vehicle type catalogue row for each company.
        /// </summary>
        public string compania_0604 = "";                                                                  //Char[19]  Compañia
        public string tipo_0604 = "";                                                                      //Char[5]   Tipo de vehículo
        public string descr_0604 = "";                                                                     //Char[21]  Descripción del tipo de vehículo
        /// <summary>
        /// "A" means active and "S" means suspended.
        /// </summary>
        public string statu_0604 = "";                                                                     //Char[2]   Status del tipo  A = Activo  S = Suspendido
        public string modifi_por_0604 = "";                                                                //Char[31]  Registro modificado por
        /// <summary>
        /// Defaults to 1900-01-01.
        /// </summary>
        public DateTime fecha_mod_0604 = new DateTime(1900, 1, 1);                                         //date      Fecha de modificacion
    }
}
