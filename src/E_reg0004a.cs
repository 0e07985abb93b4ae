/*
 * Holds one row keyed by company and clasifica value, with description, status and audit fields.
 * Strings start empty and dates at 1900-01-01.
 */
using System;
using System.Data.SqlClient;
using System.Web;

namespace WSV001
{
    public class  E_reg0004a
    {
       public string compania_0004a = "";
       public string clasifica_0004a= "";		
	     public string descr_0004a = "";		
	     public string statu_0004a = "";		
	     public string creado_por_0004a = "";
       public DateTime fecha_cre_0004a = new DateTime(1900, 01, 01);
	     public string modifi_por_0004a = "";
       public DateTime fecha_mod_0004a = new DateTime(1900, 01, 01);
    }
}
