/*
 * Holds one message group with a description and a priority. E_reg0501 rows refer to groups
 * through their grupo_msg_0501 field.
 */
using System;
using System.Web;

namespace WSV001
{
  public class E_reg0502
  {
    public string compania_0502 = "";
    public string grupo_msg_0502 = "";
    public string descr_0502 = "";
    public string prioridad_0502 = "";

    public string creado_por_0502 = "";
    public DateTime fecha_cre_0502 = new DateTime(1900, 1, 1);
    public string modifi_por_0502 = "";
    public DateTime fecha_mod_0502 = new DateTime(1900, 1, 1);
  }
}
