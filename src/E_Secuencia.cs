/*
 * Pairs the E_Base header and E_Respuesta status with lists of E_reg0005, E_reg0013, E_reg0004a to
 * c and E_reg3001c rows. Every list starts null.
 */
using System.Collections.Generic;
using System.Web;

namespace WSV001
{
  public class E_Secuencia
  {
    public E_Base EBase;
    public E_Respuesta ERespuesta;
    public List<E_reg0005> Lreg0005;
    public List<E_reg0013> Lreg0013;

    public List<E_reg0004a> Lreg0004a;
    public List<E_reg0004b> Lreg0004b;
    public List<E_reg0004c> Lreg0004c;
    public List<E_reg3001c> Lreg3001c;
  }
}
