using System;

namespace WSV001
{
    /// <summary>
    /// Summary description for E_reg3001i
    /// </summary>

    public class E_reg3001i
    {
        /// <summary>
        /// Vehicle master row, keyed by company and vehicle code.
        /// </summary>
        public string compania_3001i = "";                                  //Char[19]     Compania
        public string vehiculo_3001i = "";                                  //Char[15]     Código del vehículo
        public string descr_3001i = "";                                     //Char[50]     Descripción del vehiculo
        public string placa_3001i = "";                                     //Char[40]     Número de la palca
        public string marca_3001i = "";                                     //Char[40]     Marca del vehiculo
        public string modelo_3001i = "";                                    //Char[40]     Modelo
        public string chasi_3001i = "";                                     //Char[40]     Número del chasis
        public string matricula_3001i = "";                                 //Char[40]     Número de la matricula
        /// <summary>
        /// Type, category and group are 5-character codes. The type matches the code in the
        /// E_reg0604 catalogue.
        /// </summary>
        public string tipo_3001i = "";                                      //Char[5]      Tipo de vehículo
        public string categoria_3001i = "";                                 //Char[5]      Categoría del vehículo
        public string grupo_3001i = "";                                     //Char[5]      Grupo del vehículo
        /// <summary>
        /// Declared as Char[6], the same width as the employee codes.
        /// </summary>
        public string chofer_3001i = "";                                    //Char[6]      Chofer del vehiculo
        /// <summary>
        /// Year of the vehicle. It defaults to 0 when not set.
        /// </summary>
        public Int32 ano_3001i = 0;                                         //Int32        Año del vehículo
        public DateTime fecha_compra_3001i = new DateTime(1900, 1, 1);      //date         Fecha de compra
        /// <summary>
        /// "A" means active and "S" means suspended, the same codes as the vehicle type catalogue.
        /// </summary>
        public string statu_3001i = "";                                     //Char[2]      Status del vehículo     A = Activo   S = Suspendido
        public string cometario_1_3001i = "";                               //Char[100]    Comentario 1
        public string cometario_2_3001i = "";                               //Char[100]    Comentario 2
        /// <summary>
        /// The capacity bounds come as min/max pairs. Nothing in this
        /// record requires the minimum to be less than or equal to the maximum.
        /// </summary>
        public decimal peso_min_3001i = 0;                                  //decimal      Peso minimo de la capacidad
        public decimal peso_max_3001i = 0;                                  //decimal      Peso máximo de la capacidad
        public decimal volumen_min_3001i = 0;                               //decimal      Volumen minimo de la capacidad
        public decimal volumen_max_3001i = 0;                               //decimal      Volumen maximo de la capacidad
        public string creado_por_3001i = "";                                //Char[31]     Registro creado por
        /// <summary>
        /// Creation and modification dates default to 1900-01-01.
        /// </summary>
        public DateTime fecha_cre_3001i = new DateTime(1900, 1, 1);         //date         Fecha de creacion
        public string modifi_por_3001i = "";                                //Char[31]     Registro modificado por
        public DateTime fecha_mod_3001i = new DateTime(1900, 1, 1);         //date         Fecha de modificacion
    }
}
