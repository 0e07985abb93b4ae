/*
 * Links a company, a sistema and a user to one opcion_m value, with audit fields, so each option a
 * user has takes its own object.
 */
using System;
using System.Web;

namespace WSV001
{
  public class E_reg0107
  {
    public string compania_0107 = "";
    public string sistema_0107 = "";
    public string usuario_0107 = "";
    public string opcion_m_0107 = "";
    public string creado_por_0107 = "";
    public DateTime fecha_cre_0107 = new DateTime(1900, 1, 1);
    public string modifi_por_0107 = "";
    public DateTime fecha_mod_0107 = new DateTime(1900, 1, 1);
  }
}
