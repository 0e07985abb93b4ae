/*
 * Holds one currency row: a code, a description, a status and four decimal v_adici values keyed by
 * venta, compra, liquida and cobro, each starting at zero, plus audit fields.
 */
using System;
using System.Web;

namespace WSV001
{
	public class E_reg0023
	{
		public string compania_0023 = "";
		public string moneda_0023 = "";
		public string descr_0023 = "";
		public string statu_0023 = "";
		public decimal v_adici_venta_0023 = 0;
		public decimal v_adici_compra_0023 = 0;
		public decimal v_adici_liquida_0023 = 0;
		public decimal v_adici_cobro_0023 = 0;

		public string creado_por_0023 = "";
		public DateTime fecha_cre_0023 = new DateTime(1900, 1, 1);
		public string modifi_por_0023 = "";
		public DateTime fecha_mod_0023 = new DateTime(1900, 1, 1);

	}
}
