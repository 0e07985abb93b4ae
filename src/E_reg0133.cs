/*
 * Holds one n_autoriza header with description, employee, date, status and audit fields.
 * E_reg0133a carries a field of the same name.
 */
using System;
using System.Web;

namespace WSV001
{
	public class E_reg0133
	{
		public string compania_0133 = "";
		public string n_autoriza_0133 = "";
		public string descr_0133 = "";
		public string empleado_0133 = "";
		public DateTime fecha_0133 = new DateTime(1900, 1, 1);
		public string statu_0133 = "";
		public string creado_por_0133 = "";
		public DateTime fecha_cre_0133 = new DateTime(1900, 1, 1);
		public string modifi_por_0133 = "";
		public DateTime fecha_mod_0133 = new DateTime(1900, 1, 1);

	}
}
