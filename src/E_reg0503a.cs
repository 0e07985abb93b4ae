/*
 * Defines two lean message rows. E_reg0503a and E_reg0503b share the company, user, date, tipo_msg
 * and text fields, and only E_reg0503b adds a creation date, also defaulting to 1900-01-01.
 */
using System;
using System.Web;

namespace WSV001
{
  public class E_reg0503a
  {
    public string compania_0503a = "";
    public string usuario_0503a = "";
    public DateTime fecha_0503a = new DateTime(1900, 1, 1);

    public string tipo_msg_0503a = "";
    public string descr_0503a = "";
  }

  public class E_reg0503b
  {
    public string compania_0503b = "";
    public string usuario_0503b = "";
    public DateTime fecha_0503b = new DateTime(1900, 1, 1);

    public string tipo_msg_0503b = "";
    public string descr_0503b = "";
    public DateTime fecha_cre_0503b = new DateTime(1900, 1, 1);
  }

}
