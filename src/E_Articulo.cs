/*
 * Groups one EBase, one ERespuesta and seventeen lists of record classes into a single object. No
 * field has an initializer, so every list and both object fields stay null until a caller assigns
 * them.
 */
using System.Collections.Generic;

namespace WSV001
{
    public class E_Articulo
    {
        public E_Base EBase;
        public E_Respuesta ERespuesta;
        public List<E_reg3003> Lreg3003;
        public List<E_reg3001b> Lreg3001b;
        public List<E_reg3001d> Lreg3001d;
        public List<E_reg3001e> Lreg3001e;
        public List<E_reg3001f> Lreg3001f;
        public List<E_reg3001g> Lreg3001g;
        public List<E_reg3001h> Lreg3001h;
        public List<E_reg3003b> Lreg3003b;
        public List<E_reg3005b> Lreg3005b;
        public List<E_reg3005c> Lreg3005c;
        public List<E_reg3007> Lreg3007;
        public List<E_reg3007a> Lreg3007a;
        public List<E_reg3009> Lreg3009;
        public List<E_reg3009a> Lreg3009a;
        public List<E_reg3009g> Lreg3009g;
        public List<E_reg3009h> Lreg3009h;
        public List<E_reg3009i> Lreg3009i;
    }
}
