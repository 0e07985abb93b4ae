/*
 * Holds one message type with a description, a priority and a grupo_msg field of the same name as
 * the one in E_reg0502, plus audit fields.
 */
using System;
using System.Web;

namespace WSV001
{
	public class E_reg0501
	{
		public string compania_0501 = "";
		public string tipo_msg_0501 = "";
		public string descr_0501 = "";
		public string prioridad_0501 = "";
		public string grupo_msg_0501 = "";

		public string creado_por_0501 = "";
		public DateTime fecha_cre_0501 = new DateTime(1900, 1, 1);
		public string modifi_por_0501 = "";
		public DateTime fecha_mod_0501 = new DateTime(1900, 1, 1);

	}
}
