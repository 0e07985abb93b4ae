using System.Collections.Generic;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_Vehiculos
    /// </summary>

    public class E_Vehiculos
    {
        /// <summary>
        /// Vehicle message. It carries the base and response objects, and the list starts as null.
        /// </summary>
        public E_Base EBase = null;
        public E_Respuesta ERespuesta = null;
        public List<E_reg3001i> Lreg3001i = null;
    }
}
