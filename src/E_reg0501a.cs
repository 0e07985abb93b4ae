/*
 * Links a company, a sistema and a user to one tipo_msg value, and keeps only the modification
 * audit fields.
 */
using System;
using System.Web;

namespace WSV001
{
	public class E_reg0501a
	{
    public string compania_0501a = "";
    public string sistema_0501a = "";
    public string usuario_0501a = "";
    public string tipo_msg_0501a = "";

    public string modifi_por_0501a = "";
    public DateTime fecha_mod_0501a = new DateTime(1900, 1, 1);
  }
}
