-- Esquema del proyecto CompraJoyas (SQL Server, T-SQL): los datos que necesita un primer arranque.
-- Dos almacenes (1 y 2), su periodo actual y su primer lote, unos materiales, los nomencladores de
-- domicilio (España = 10) y un usuario administrador (usuario admin, contraseña admin) con todos los
-- permisos en los dos almacenes.

INSERT INTO Parametros (Cod_Empresa, Nombre_Emp, Nombre_Corto, NIF, CP, Direccion, Telefono, Origen_Foto,
                        NoRegInicial, NoRegLetra, NoLoteInicial, Tag, TisaCon_CodEmpresa,
                        TisaCon_LoteDebe, TisaCon_LoteHaber, TisaCon_TicketDebe, TisaCon_TicketHaber,
                        TisaCon_DepositoDebe, TisaCon_DepositoHaber, TisaCon_RDepositoDebe, TisaCon_RDepositoHaber,
                        Tisa_CodEmpresa, Tisa_CodAlmacen)
VALUES (1, 'JOYERÍA CENTRO', 'CENTRO', 'B12345674', '08001', 'C/ Mayor, 1', '932000001', 'Fotos',
        1, 'A', 1, '0', 1, '30000001', '57000001', '60000001', '57000001',
        '55500001', '57000001', '57000001', '55500001', 1, 1);
INSERT INTO Parametros (Cod_Empresa, Nombre_Emp, Nombre_Corto, NIF, CP, Direccion, Telefono, Origen_Foto,
                        NoRegInicial, NoRegLetra, NoLoteInicial, Tag, TisaCon_CodEmpresa,
                        TisaCon_LoteDebe, TisaCon_LoteHaber, TisaCon_TicketDebe, TisaCon_TicketHaber,
                        TisaCon_DepositoDebe, TisaCon_DepositoHaber, TisaCon_RDepositoDebe, TisaCon_RDepositoHaber,
                        Tisa_CodEmpresa, Tisa_CodAlmacen)
VALUES (2, 'JOYERÍA NORTE', 'NORTE', 'B87654321', '28001', 'Avda. de la Paz, 20', '912000002', 'Fotos',
        1, 'B', 1, '0', 1, '30000002', '57000002', '60000002', '57000002',
        '55500002', '57000002', '57000002', '55500002', 1, 2);
GO

-- Periodo actual (el año en curso), primer lote y filas de numeración de cada almacén
INSERT INTO Periodos (Cod_Almacen, Periodo, Descripcion, Actual, FechaInicio)
VALUES (1, 1, CONVERT(VARCHAR, YEAR(GETDATE())), 1, GETDATE());
INSERT INTO Periodos (Cod_Almacen, Periodo, Descripcion, Actual, FechaInicio)
VALUES (2, 1, CONVERT(VARCHAR, YEAR(GETDATE())), 1, GETDATE());
INSERT INTO ControlLote (Cod_Empresa, NoLote, Cerrando) VALUES (1, 1, 0);
INSERT INTO ControlLote (Cod_Empresa, NoLote, Cerrando) VALUES (2, 1, 0);
INSERT INTO FichaCompra_ControlNoRegistro (Cod_Almacen, NoRegistro) VALUES (1, 1);
INSERT INTO FichaCompra_ControlNoRegistro (Cod_Almacen, NoRegistro) VALUES (2, 1);
INSERT INTO Ticket_ControlCodigo (Cod_Almacen, Flag) VALUES (1, 0);
INSERT INTO Ticket_ControlCodigo (Cod_Almacen, Flag) VALUES (2, 0);
GO

-- Materiales (AccesoRapido: el código que se teclea en la pantalla de tickets)
SET IDENTITY_INSERT TiposMaterial ON;
INSERT INTO TiposMaterial (Codigo, Descripcion, Orden, Precio, AccesoRapido, Tisa_CodArticulo, IgnorarEnFicha, Clasificacion)
VALUES (1, 'ORO 18K', 1, 38.50, '1', 1001, '0', 0);
INSERT INTO TiposMaterial (Codigo, Descripcion, Orden, Precio, AccesoRapido, Tisa_CodArticulo, IgnorarEnFicha, Clasificacion)
VALUES (2, 'ORO 14K', 2, 29.00, '2', 1002, '0', 0);
INSERT INTO TiposMaterial (Codigo, Descripcion, Orden, Precio, AccesoRapido, Tisa_CodArticulo, IgnorarEnFicha, Clasificacion)
VALUES (3, 'ORO 9K', 3, 18.00, '3', 1003, '0', 0);
INSERT INTO TiposMaterial (Codigo, Descripcion, Orden, Precio, AccesoRapido, Tisa_CodArticulo, IgnorarEnFicha, Clasificacion)
VALUES (4, 'PLATA', 4, 0.45, '4', 1004, '0', 0);
INSERT INTO TiposMaterial (Codigo, Descripcion, Orden, Precio, AccesoRapido, Tisa_CodArticulo, IgnorarEnFicha, Clasificacion)
VALUES (5, 'RELOJES', 5, 0, '9', 1009, '1', 1);
SET IDENTITY_INSERT TiposMaterial OFF;
GO

-- Países (España = 10)
INSERT INTO Paises (Cod_Pais, Nombre, ISOCodigo, ISO3Codigo) VALUES (10, 'ESPAÑA', 'ES', 'ESP');
INSERT INTO Paises (Cod_Pais, Nombre, ISOCodigo, ISO3Codigo) VALUES (20, 'PORTUGAL', 'PT', 'PRT');
INSERT INTO Paises (Cod_Pais, Nombre, ISOCodigo, ISO3Codigo) VALUES (30, 'FRANCIA', 'FR', 'FRA');
INSERT INTO Paises (Cod_Pais, Nombre, ISOCodigo, ISO3Codigo) VALUES (40, 'MARRUECOS', 'MA', 'MAR');
INSERT INTO Paises (Cod_Pais, Nombre, ISOCodigo, ISO3Codigo) VALUES (50, 'RUMANÍA', 'RO', 'ROU');
GO

-- Provincias (código INE), municipios (código INE; CodigoModelo600: el del modelo 600) y sus códigos postales
INSERT INTO Paises_Provincias (Cod_Pais, Cod_Provincia, Nombre, ISOCodigo) VALUES (10, 8, 'BARCELONA', '08');
INSERT INTO Paises_Provincias (Cod_Pais, Cod_Provincia, Nombre, ISOCodigo) VALUES (10, 28, 'MADRID', '28');
INSERT INTO Paises_Provincias (Cod_Pais, Cod_Provincia, Nombre, ISOCodigo) VALUES (10, 41, 'SEVILLA', '41');
INSERT INTO Paises_Provincias (Cod_Pais, Cod_Provincia, Nombre, ISOCodigo) VALUES (10, 46, 'VALENCIA', '46');
INSERT INTO Paises_Municipios (Cod_Pais, Cod_Provincia, Cod_Municipio, Nombre, ISOCodigo, CodigoModelo600) VALUES (10, 8, 19, 'BARCELONA', '019', '08019');
INSERT INTO Paises_Municipios (Cod_Pais, Cod_Provincia, Cod_Municipio, Nombre, ISOCodigo, CodigoModelo600) VALUES (10, 8, 101, 'L''HOSPITALET DE LLOBREGAT', '101', '08101');
INSERT INTO Paises_Municipios (Cod_Pais, Cod_Provincia, Cod_Municipio, Nombre, ISOCodigo, CodigoModelo600) VALUES (10, 28, 79, 'MADRID', '079', '28079');
INSERT INTO Paises_Municipios (Cod_Pais, Cod_Provincia, Cod_Municipio, Nombre, ISOCodigo, CodigoModelo600) VALUES (10, 28, 5, 'ALCALÁ DE HENARES', '005', '28005');
INSERT INTO Paises_Municipios (Cod_Pais, Cod_Provincia, Cod_Municipio, Nombre, ISOCodigo, CodigoModelo600) VALUES (10, 41, 91, 'SEVILLA', '091', '41091');
INSERT INTO Paises_Municipios (Cod_Pais, Cod_Provincia, Cod_Municipio, Nombre, ISOCodigo, CodigoModelo600) VALUES (10, 46, 250, 'VALENCIA', '250', '46250');
INSERT INTO CodigosPostales (Cod_Provincia, Cod_Municipio, CodigoPostal) VALUES (8, 19, 8001);
INSERT INTO CodigosPostales (Cod_Provincia, Cod_Municipio, CodigoPostal) VALUES (8, 19, 8002);
INSERT INTO CodigosPostales (Cod_Provincia, Cod_Municipio, CodigoPostal) VALUES (8, 19, 8003);
INSERT INTO CodigosPostales (Cod_Provincia, Cod_Municipio, CodigoPostal) VALUES (8, 101, 8901);
INSERT INTO CodigosPostales (Cod_Provincia, Cod_Municipio, CodigoPostal) VALUES (8, 101, 8902);
INSERT INTO CodigosPostales (Cod_Provincia, Cod_Municipio, CodigoPostal) VALUES (28, 79, 28001);
INSERT INTO CodigosPostales (Cod_Provincia, Cod_Municipio, CodigoPostal) VALUES (28, 79, 28002);
INSERT INTO CodigosPostales (Cod_Provincia, Cod_Municipio, CodigoPostal) VALUES (28, 79, 28013);
INSERT INTO CodigosPostales (Cod_Provincia, Cod_Municipio, CodigoPostal) VALUES (28, 5, 28801);
INSERT INTO CodigosPostales (Cod_Provincia, Cod_Municipio, CodigoPostal) VALUES (28, 5, 28802);
INSERT INTO CodigosPostales (Cod_Provincia, Cod_Municipio, CodigoPostal) VALUES (41, 91, 41001);
INSERT INTO CodigosPostales (Cod_Provincia, Cod_Municipio, CodigoPostal) VALUES (41, 91, 41002);
INSERT INTO CodigosPostales (Cod_Provincia, Cod_Municipio, CodigoPostal) VALUES (46, 250, 46001);
INSERT INTO CodigosPostales (Cod_Provincia, Cod_Municipio, CodigoPostal) VALUES (46, 250, 46002);
GO

-- Tipos de vía (Comun = 1: los primeros de la lista)
INSERT INTO Tipos_Vias (Id, Codigo, Nombre, Comun) VALUES (1, 'CL', 'CALLE', 1);
INSERT INTO Tipos_Vias (Id, Codigo, Nombre, Comun) VALUES (2, 'AV', 'AVENIDA', 1);
INSERT INTO Tipos_Vias (Id, Codigo, Nombre, Comun) VALUES (3, 'PZ', 'PLAZA', 1);
INSERT INTO Tipos_Vias (Id, Codigo, Nombre, Comun) VALUES (4, 'PS', 'PASEO', 1);
INSERT INTO Tipos_Vias (Id, Codigo, Nombre, Comun) VALUES (5, 'CR', 'CARRETERA', 0);
INSERT INTO Tipos_Vias (Id, Codigo, Nombre, Comun) VALUES (6, 'CM', 'CAMINO', 0);
INSERT INTO Tipos_Vias (Id, Codigo, Nombre, Comun) VALUES (7, 'RD', 'RONDA', 0);
INSERT INTO Tipos_Vias (Id, Codigo, Nombre, Comun) VALUES (8, 'TR', 'TRAVESÍA', 0);
INSERT INTO Tipos_Vias (Id, Codigo, Nombre, Comun) VALUES (9, 'PJ', 'PASAJE', 0);
INSERT INTO Tipos_Vias (Id, Codigo, Nombre, Comun) VALUES (10, 'UR', 'URBANIZACIÓN', 0);
GO

-- Usuario admin/admin en el grupo 1, con todos los permisos (Valor 2) y los almacenes 1 y 2
-- (AccAlm = 2^1 + 2^2 = 6)
SET IDENTITY_INSERT Usuarios ON;
INSERT INTO Usuarios (Id, Usuario, Nombre, Password) VALUES (1, 'admin', 'ADMINISTRADOR', 'admin');
SET IDENTITY_INSERT Usuarios OFF;
INSERT INTO Grupos (idGrupo, Nombre) VALUES (1, 'ADMINISTRADORES');
INSERT INTO GruposUsuarios (IdUsuario, idGrupo) VALUES (1, 1);
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 1, 2, 6, 'Almacenes');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 21, 2, 6, 'Configuración');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 22, 2, 6, 'Materiales');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 23, 2, 6, 'Parámetros');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 24, 2, 6, 'Cambiar de usuario');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 25, 2, 6, 'Salir');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 26, 2, 6, 'Opciones');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 27, 2, 6, 'Cerrar lote');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 28, 2, 6, 'Resumen compra');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 29, 2, 6, 'Ficha policial');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 30, 2, 6, 'Informe producción');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 31, 2, 6, 'Saldos compra');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 32, 2, 6, 'Realizar ingresos');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 33, 2, 6, 'Ver saldo actual');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 34, 2, 6, 'Resumen compras x lote');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 35, 2, 6, 'Ficha compra');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 36, 2, 6, 'Herramientas');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 37, 2, 6, 'Corregir ticket');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 38, 2, 6, 'Enviar documentos a la policía');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 39, 2, 6, 'Visor');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 40, 2, 6, 'Control de lotes, Visor tickets');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 43, 2, 6, 'Bloquear cliente');
INSERT INTO Permisos (idGrupo, IdPermiso, Valor, AccAlm, Descripcion) VALUES (1, 44, 2, 6, 'Exportar fichas a Hacienda');
GO
