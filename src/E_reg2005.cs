/*
 * Holds one client row with names ending in _2005: identity, address parts, sales assignment,
 * credit terms, personal data, visit schedule, coordinates and audit fields. Strings start empty,
 * numbers at zero and dates at 1900-01-01, so an unset birth date and an unset exit date look the
 * same.
 */
using System;
using System.Web;
using System.Data.SqlClient;

namespace WSV001
{
    public class E_reg2005
    {
      public string compania_2005 = "";
      public string cliente_2005 = "";
      public string nombre_2005 = "";
      public string razon_social_2005 = "";
      public string encargado_2005 = "";
      public string direc_2005 = "";
      public string tipo_2005 = "";
      public string categoria_2005 = "";
      public string grupo_2005 = "";
      public string pais_2005 = "";
      public string provincia_2005 = "";
      public string municipio_2005 = "";
      public string seccion_2005 = "";
      public string paraje_2005 = "";
      public string zona_2005 = "";
      public string ruta_2005 = "";
      public string vendedor_2005 = "";
      public string autorizo_2005 = "";
      public string investigo_2005 = "";
      public DateTime fecha_2005 = new DateTime(1900, 1, 1);
      public DateTime fecha_sal_2005 = new DateTime(1900, 1, 1);

      public string solicitud_2005 = "";
      public string cedula_2005 = "";
      public string pasaporte_2005 = "";
      public string rnc_2005 = "";
      public string telefono_2005 = "";
      /// <summary>
      /// lim_cre_2005 and descuento_2005 are decimals that start at zero. The class sets no range,
      /// so a zero limit and an unset one cannot be told apart.
      /// </summary>
      public decimal lim_cre_2005 = 0;
      public decimal descuento_2005 = 0;
      public int dia_entrega_2005 = 0;
      public int dia_vence_fac_2005 = 0;
      public DateTime fecha_naci_2005 = new DateTime(1900, 1, 1);
      public string esta_civil_2005 = "";
      public string sexo_2005 = "";
      public string statu_2005 = "";
      public string if_nomina_2005 = "";
      public string aplica_impuesto_2005 = "";
      public string precio_default_2005 = "";
      public string fax_2005 = "";
      public string email_2005 = "";
      public string comentario_2005 = "";
      /// <summary>
      /// semana, dia_visita and orden_visita are strings, so sorting by orden_visita_2005 sorts
      /// text: "10" comes before "9".
      /// </summary>
      public string semana_2005 = "";
      public string dia_visita_2005 = "";
    
      public string orden_visita_2005 = "";
      /// <summary>
      /// The coordinates are strings, not numbers, so parsing them, including the culture-specific
      /// decimal separator, is left to the caller.
      /// </summary>
      public string latitud_2005 = "";
      public string longitud_2005 = "";
      public string altitud_2005 = "";
    
      public string no_apli_autori_2005 = "";
      public string clasifica_2005 = "";
      public string creado_por_2005 = "";
      public DateTime fecha_cre_2005 = new DateTime(1900, 1, 1);
      public string modifi_por_2005 = "";
      public DateTime fecha_mod_2005 = new DateTime(1900, 1, 1);
  }
}
