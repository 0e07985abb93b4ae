/*
 * Groups one client request or reply: an E_Base header, an E_Respuesta status pair and typed
 * record lists. Every field is a reference with no initializer, so it stays null until assigned.
 */
using System.Collections.Generic;

namespace WSV001
{
  
  public class E_Clientes
  {
    public E_Base EBase;
    public E_Respuesta ERespuesta;
    public List<E_reg2005> Lreg2005;
    public List<E_reg2002a> Lreg2002a;
    public List<E_reg2002b> Lreg2002b;
    public List<E_reg2002c> Lreg2002c;
    public List<E_reg2002d> Lreg2002d;
    public List<E_reg2002f> Lreg2002f;
    public List<E_reg2005p> Lreg2005p;
    public List<E_reg2005zc> Lreg2005zc;
    public List<E_reg2005zea> Lreg2005zea;
  }
}
