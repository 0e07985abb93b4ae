using System;
using System.Web;

namespace WSV001
{
	/// <summary>
	/// A user's answer to a message; realizacion takes a Si/No code and repuesta an Ok/No code.
	/// </summary>
	public class E_reg0504
	{
		public string compania_0504 = "";
		public string usuario_0504 = "";
		public string tipo_msg_0504 = "";
		public DateTime fecha_0504 = new DateTime(1900, 1, 1);
		public string realizacion_0504 = ""; // Si o NO
		public string descr_0504 = ""; //Respuesta del Mensaje
		public string repuesta_0504 = ""; //Ok o No
		
		public string creado_por_0504 = "";
		public DateTime fecha_cre_0504 = new DateTime(1900, 1, 1);
		public string modifi_por_0504 = "";
		public DateTime fecha_mod_0504 = new DateTime(1900, 1, 1);
	}

}
