/*
 * Has the same header-and-status shape as E_Clientes but carries only three of its record lists,
 * and none of them are initialized.
 */
using System.Collections.Generic;

namespace WSV001
{
  public class E_Direcciones
  {
    public E_Base EBase;
    public E_Respuesta ERespuesta;
    public List<E_reg2005zc> Lreg2005zc;
    public List<E_reg2005p> Lreg2005p;
    public List<E_reg2005zea> Lreg2005zea;
  }
}
