using System;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_reg0603
    /// </summary>
    public class E_reg0603
    {
        /// <summary>
        /// Credit application form for a business, filled in by a seller.
        /// </summary>
        public string compania_0603 = "";                                                               //Char[19]  Compania
        /// <summary>
        /// Declared as Char[15], like the seller code in the location records.
        /// </summary>
        public string vendedor_0603 = "";                                                               //Char[15]  Código del vendedor
        public string razon_social_0603 = "";                                                           //Char[40]  Razon social
        /// <summary>
        /// Holds up to 20 characters here, against 25 in the return entry.
        /// </summary>
        public string rnc_0603 = "";                                                                    //Char[20]  RNC
        public string direc_neg_0603 = "";                                                              //Char[80]  Direccion del negocio
        public string ciudad_0603 = "";                                                                 //Char[40]  Ciudad
        public string sector_0603 = "";                                                                 //Char[40]  Sector
        public string tel_neg_0603 = "";                                                                //Char[20]  Telefono del negocio
        public string actividad_0603 = "";                                                              //Char[100] Actividad del negogio
        /// <summary>
        /// Time established, stored as an Int32. It defaults to 0.
        /// </summary>
        public Int32 tiempo_est_0603 = 0;                                                               //Int32     Tiempo establecio
        /// <summary>
        /// The contact and social network fields have fixed widths, most of them 20 characters, so
        /// longer handles will not fit.
        /// </summary>
        public string email_neg_0603 = "";                                                              //Char[40]  Correo Negocio
        public string whatsapp_neg_0603 = "";                                                           //Char[20]  Whatsapp Negocio
        public string instagram_neg_0603 = "";                                                          //Char[20]  Instagram Negocio
        public string twitter_neg_0603 = "";                                                            //Char[20]  Twitter Negocio
        public string facebook_neg_0603 = "";                                                           //Char[20]  FaceBook Negocio 
        public string telegram_neg_0603 = "";                                                           //Char[20]  Telegram Negocio
        public string wechat_neg_0603 = "";                                                             //Char[20]  Wechat Negocio
        public string linkedin_neg_0603 = "";                                                           //Char[20]  Linkedin Negocio
        /// <summary>
        /// Three executive name and phone pairs, numbered 1 to 3.
        /// </summary>
        public string nombre_ejec1_0603 = "";                                                           //Char[40]  Ejecutivo 1
        public string tel_ejec1_0603 = "";                                                              //Char[20]  Telefono Ejecutivo 1
        public string nombre_ejec2_0603 = "";                                                           //Char[40]  Ejecutivo 2 
        public string tel_ejec2_0603 = "";                                                              //Char[20]  Telefono Ejecutivo 2
        public string nombre_ejec3_0603 = "";                                                           //Char[40]  Ejecutivo 3
        public string tel_ejec3_0603 = "";                                                              //Char[20]  Telefono Ejecutivo 3
        public string propietario_0603 = "";                                                            //Char[40]  Propietario del negocio
        /// <summary>
        /// Only 40 characters, while the family addresses below allow 100.
        /// </summary>
        public string direc_personal_0603 = "";                                                         //Char[40]  Direccion personal
        /// <summary>
        /// Holds up to 30 characters.
        /// </summary>
        public string cedula_0603 = "";                                                                 //Char[30]  Cedula
        public string whatsapp_sol_0603 = "";                                                           //Char[20]  Whatsapp solicitante
        public string profesion_0603 = "";                                                              //Char[40]  Profesion del solicitante
        public string tel_residencial_0603 = "";                                                        //Char[40]  Telefono residencial
        public string celular_sol_0603 = "";                                                            //Char[20]  Celular solicitante
        public string tel_adi_0603 = "";                                                                //Char[20]  Telefono Adicional
        /// <summary>
        /// Three company references and their phones, matched by number.
        /// </summary>
        public string nombre_empr1_0603 = "";                                                           //Char[100] Empresa 1
        public string nombre_empr2_0603 = "";                                                           //Char[100] Empresa 2
        public string nombre_empr3_0603 = "";                                                           //Char[100] Empresa 3
        public string tel_com1_0603 = "";                                                               //Char[20]  Telefono 1
        public string tel_com2_0603 = "";                                                               //Char[20]  Telefono 2
        public string tel_com3_0603 = "";                                                               //Char[20]  Telefono 3
        /// <summary>
        /// Two bank references. The first account allows 20 characters and the second 40.
        /// </summary>
        public string nombre_banco1_0603 = "";                                                          //Char[60]  Banco 1
        public string nombre_banco2_0603 = "";                                                          //Char[60]  Banco 2
        public string num_cuenta_0603 = "";                                                             //Char[20]  Cuenta 1
        public string num_cuenta2_0603 = "";                                                            //Char[40]  Cuenta 2
        public string tel_bancario1_0603 = "";                                                          //Char[20]  Telefono 1
        public string tel_bancario2_0603 = "";                                                          //Char[20]  Telefono 2
        /// <summary>
        /// Two family references with name, address and phone, matched by number.
        /// </summary>
        public string nombre_fami1_0603 = "";                                                           //Char[40]  Nombre 1
        public string nombre_fami2_0603 = "";                                                           //Char[40]  Nombre 2
        public string direc_fami1_0603 = "";                                                            //Char[100] Direccion 1
        public string direc_fami2_0603 = "";                                                            //Char[100] Direccion 2
        public string tel_fami1_0603 = "";                                                              //Char[20]  Telefono 1
        public string tel_fami2_0603 = "";                                                              //Char[20]  Telefono 2
        public string compania_aseg_0603 = "";                                                          //Char[100] Compañia aseguradora 
        public decimal prima_0603 = 0;                                                                  //decimal   Prima
        public decimal monto_aseg_0603 = 0;                                                             //decimal   Monto asegurado
        public decimal capital_0603 = 0;                                                                //decimal   Capital a contar
        /// <summary>
        /// Credit requested, with a default of 0.
        /// </summary>
        public decimal credito_sol_0603 = 0;                                                            //decimal   Credito solicitado
        /// <summary>
        /// Applicant name, also used as a field in the visit and signature rows.
        /// </summary>
        public string nombre_sol_0603 = "";                                                             //Char[40]  Nombre del solicitante
        public string posicion_0603 = "";                                                               //Char[20]  Posicion del solicitante
        public string creado_por_0603 = "";                                                             //Char[31]  Registro creado por
        /// <summary>
        /// Creation and modification dates default to 1900-01-01.
        /// </summary>
        public DateTime fecha_cre_0603 = new DateTime(1900, 1, 1);                                      //date      Fecha de creacion
        public string modifi_por_0603 = "";                                                             //Char[31]  Registro modificado por
        public DateTime fecha_mod_0603 = new DateTime(1900, 1, 1);                                      //date      Fecha de modificacion
    }
}
