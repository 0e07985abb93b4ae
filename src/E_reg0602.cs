/*
 * Holds one bank row: company, bank code, description, status and who last modified it and when.
 */
using System;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_reg0602
    /// </summary>
    public class E_reg0602
    {
        /// <summary>
        /// The Char[n] notes give column widths; nothing in the class enforces or trims values to
        /// them.
        /// </summary>
        public string compania_0602 = "";                                                                  //Char[19]
        public string banco_0602 = "";                                                                     //Char[3]
        public string descr_0602 = "";                                                                     //Char[31]
        public string statu_0602 = "";                                                                     //Char[2]
        public string modifi_por_0602 = "";                                                                //Char[31]
        /// <summary>
        /// Defaults to 1 January 1900 rather than DateTime.MinValue, so an unset date reads as that
        /// day.
        /// </summary>
        public DateTime fecha_mod_0602 = new DateTime(1900, 1, 1);                                         //date
    }
}
