/*
 * Groups item records and their numbered observation lines with record-type definitions, a shared
 * base and a reply object; every member starts null.
 */
using System.Collections.Generic;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_Record_Art
    /// </summary>

    public class E_Record_Art
    {
        public E_Base EBase = null;
        public E_Respuesta ERespuesta = null;
        public List<E_reg3004> Lreg3004 = null;
        public List<E_reg3004a> Lreg3004a = null;
        public List<E_reg3002e> Lreg3002e = null;
    }
}
