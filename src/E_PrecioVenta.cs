/*
 * Bundles EBase, ERespuesta and a list of E_reg3009a rows; all start null.
 */
using System.Collections.Generic;

namespace WSV001
{
    public class E_PrecioVenta
    {
        public E_Base EBase;
        public E_Respuesta ERespuesta;
        public List<E_reg3009a> Lreg3009a;
    }
}
