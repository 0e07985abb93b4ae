using System.Collections.Generic;
using System.Web;

namespace WSV001
{
  /// <summary>
  /// One envelope that carries every synchronized table as its own list together with the same
  /// header and reply fields as E_Base and E_Respuesta, so a single JSON document can go each way.
  /// </summary>
  public class E_RG
  {
    /// <summary>
    /// The lists have no initializer, so any list absent from a message stays null rather than
    /// empty; readers must check before iterating.
    /// </summary>
    public List<E_reg0105> Lreg0105;     // Usuarios

    public List<E_reg0107> Lreg0107;     // Opc men Usuarios
    public List<E_reg0109> Lreg0109;     // Opc act Usuarios

    public List<E_reg0131> Lreg0131;     // Clasifica para articulos
    public List<E_reg0131a> Lreg0131a;   // Clasifica para articulos.detalle

    public List<E_reg0133> Lreg0133;      // Secuencia Comprobante fiscal de ventas
    public List<E_reg0133a> Lreg0133a;    // Sec comprobante fiscal de ventas.detalle

    public List<E_reg0033> Lreg0033;      // Periodo Fiscal

    public List<E_reg0175> Lreg0175;      // Salidas vs Casos

    public List<E_reg3097> Lreg3097;      // Criterios para aprobar presupuestos
    public List<E_reg3097a> Lreg3097a;    // Criterios para aprobar presupuestos.detalle

    public List<E_reg0501> Lreg0501;    // Tipo de Mensajes
    public List<E_reg0502> Lreg0502;    // Grupos de Mansajes

    public List<E_reg0501a> Lreg0501a;  // Tipo de Mensajes a recibir por Usuarios

    public List<E_reg0503> Lreg0503;    // Mensajes de Sucursal-Matriz
    public List<E_reg0503a> Lreg0503a;  // Mensajes de Sucursal  a Usuarios
    public List<E_reg0503b> Lreg0503b;  // Mensajes que se envian

    public List<E_reg0504> Lreg0504;    // Mensajes de Usuarios

    public List<E_reg1061> Lreg1061;    // Pedido en Lista/Deposito
    public List<E_reg1061a> Lreg1061a;  // Pedido en Lista/Deposito para el detalle del articulo  

    public List<E_reg0023> Lreg0023;    // Tipo de Moneda
    public List<E_reg0025> Lreg0025;     // Tasa del Dia
    public List<E_reg0026> Lreg0026;     // Tasa del Dia Historico

    public List<E_reg0000> Lreg0000;    // Compañias

    public List<E_reg0121> Lreg0121;   // Secuencia DEF para facturas Compra

    public List<E_reg4001> Lreg4001;
    public List<E_reg0013> Lreg0013_FP;
    /// <summary>
    /// Duplicates the E_Base fields by name so the envelope serializes flat, without a nested
    /// header object.
    /// </summary>
    public string cmd = "";       // insert_tem
    public string tipo = "";       // Base
    public string serial = "";    // propio del movil o telefono movil
    public string usuario = "";    // usuario
    public string password = "";  // password
    public string compania = "";  // compania
    public string vendedor = "";  // comentario del vendedor a supervisor
    public string s_data = "";    // la EM_RG encryptada
    /// <summary>
    /// Reply fields from E_Respuesta, copied here for the same flat layout.
    /// </summary>
    public string respuesta = "";
    public string descr_respu = "";

    public List<E_reg0604> Lreg0604;
    public List<E_reg2020p> Lreg2020p;
    public List<E_reg0606> Lreg0606;
  }
}
