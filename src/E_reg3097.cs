/*
 * Holds one sec_pri header with description, status and audit fields. E_reg3097a rows carry a
 * field of the same name.
 */
using System;
using System.Web;

namespace WSV001
{
	public class E_reg3097
	{
		public string compania_3097 = "";
		public string sec_pri_3097 = "";
		public string descr_3097 = "";
		public string statu_3097 = "";
		
		public string creado_por_3097 = "";
		public DateTime fecha_cre_3097 = new DateTime(1900, 1, 1);
		public string modifi_por_3097 = "";
		public DateTime fecha_mod_3097 = new DateTime(1900, 1, 1);

  }
}
