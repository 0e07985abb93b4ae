/*
 * Has the same shape as E_reg0107 but holds an opcion_a value, so one object links one user to one
 * option.
 */
using System;
using System.Web;

namespace WSV001
{
  public class E_reg0109
  {
    public string compania_0109 = "";
    public string sistema_0109 = "";
    public string usuario_0109 = "";
    public string opcion_a_0109 = "";

    public string creado_por_0109 = "";
    public DateTime fecha_cre_0109 = new DateTime(1900, 1, 1);
    public string modifi_por_0109 = "";
    public DateTime fecha_mod_0109 = new DateTime(1900, 1, 1);
  }
}
