-- Esquema del proyecto CompraJoyas (SQL Server, T-SQL): las tablas que leen y escriben
-- CompraJoyas.Lib, CJTicket y ComprajoyasPrin. Se aplica a una base vacía, en orden de
-- nombre con 02_procedimientos.sql y 03_datos.sql; lotes separados por GO.

-- Almacenes (tiendas) y su configuración: DataParametros
CREATE TABLE Parametros (
    Cod_Empresa            INT           NOT NULL PRIMARY KEY,
    Nombre_Emp             VARCHAR(100)  NOT NULL DEFAULT '',
    Nombre_Corto           VARCHAR(30)   NOT NULL DEFAULT '',
    NIF                    VARCHAR(20)   NOT NULL DEFAULT '',
    CP                     VARCHAR(10)   NOT NULL DEFAULT '',
    Direccion              VARCHAR(200)  NOT NULL DEFAULT '',
    Telefono               VARCHAR(30)   NOT NULL DEFAULT '',
    Origen_Foto            VARCHAR(255)  NOT NULL DEFAULT '',
    NoRegInicial           INT           NOT NULL DEFAULT 1,
    NoRegLetra             VARCHAR(5)    NOT NULL DEFAULT '',
    NoLoteInicial          INT           NOT NULL DEFAULT 1,
    Tag                    VARCHAR(10)   NOT NULL DEFAULT '0',
    TisaCon_CodEmpresa     INT           NOT NULL DEFAULT 0,
    TisaCon_LoteDebe       VARCHAR(20)   NOT NULL DEFAULT '',
    TisaCon_LoteHaber      VARCHAR(20)   NOT NULL DEFAULT '',
    TisaCon_TicketDebe     VARCHAR(20)   NOT NULL DEFAULT '',
    TisaCon_TicketHaber    VARCHAR(20)   NOT NULL DEFAULT '',
    TisaCon_DepositoDebe   VARCHAR(20)   NOT NULL DEFAULT '',
    TisaCon_DepositoHaber  VARCHAR(20)   NOT NULL DEFAULT '',
    TisaCon_RDepositoDebe  VARCHAR(20)   NOT NULL DEFAULT '',
    TisaCon_RDepositoHaber VARCHAR(20)   NOT NULL DEFAULT '',
    Tisa_CodEmpresa        SMALLINT      NOT NULL DEFAULT 1,
    Tisa_CodAlmacen        INT           NOT NULL DEFAULT 0
)
GO

-- Periodos (ejercicios) de cada almacén: DataPeriodo
CREATE TABLE Periodos (
    Cod_Almacen  INT          NOT NULL,
    Periodo      INT          NOT NULL,
    Descripcion  VARCHAR(50)  NOT NULL DEFAULT '',
    Actual       SMALLINT     NOT NULL DEFAULT 0,
    FechaInicio  DATETIME     NOT NULL DEFAULT GETDATE(),
    PRIMARY KEY (Cod_Almacen, Periodo)
)
GO

-- Lote abierto de cada almacén (Cerrando: ticks del bloqueo al cerrar): DataControlLote
CREATE TABLE ControlLote (
    Cod_Empresa  INT     NOT NULL PRIMARY KEY,
    NoLote       INT     NOT NULL DEFAULT 1,
    Cerrando     BIGINT  NOT NULL DEFAULT 0
)
GO

-- Lotes cerrados (Fecha de cierre) y lotes reabiertos
CREATE TABLE Lotes (
    Cod_Almacen  INT       NOT NULL,
    Periodo      INT       NOT NULL,
    NoLote       INT       NOT NULL,
    Fecha        DATETIME  NOT NULL DEFAULT GETDATE(),
    PRIMARY KEY (Cod_Almacen, Periodo, NoLote)
)
GO

CREATE TABLE Lotes_Abiertos (
    Cod_Almacen  INT       NOT NULL,
    Periodo      INT       NOT NULL,
    NoLote       INT       NOT NULL,
    Fecha        DATETIME  NOT NULL DEFAULT GETDATE(),
    PRIMARY KEY (Cod_Almacen, Periodo, NoLote)
)
GO

-- Fichas de compra (libro de registro): DataCompras
CREATE TABLE FichaCompra (
    Cod_Empresa          INT            NOT NULL,
    Periodo              INT            NOT NULL,
    NoRegistro           INT            NOT NULL,
    NoLote               INT            NOT NULL,
    Fecha                DATETIME       NOT NULL,
    Nombre               VARCHAR(100)   NOT NULL DEFAULT '',
    Apellido             VARCHAR(150)   NOT NULL DEFAULT '',
    DNI                  VARCHAR(20)    NOT NULL DEFAULT '',
    Pais                 VARCHAR(100)   NOT NULL DEFAULT '',
    Telefono             VARCHAR(30)    NOT NULL DEFAULT '',
    email                VARCHAR(100)   NOT NULL DEFAULT '',
    Domicilio            VARCHAR(250)   NOT NULL DEFAULT '',
    IdTipoVia            INT            NULL,
    NombreVia            VARCHAR(150)   NOT NULL DEFAULT '',
    Numero               INT            NULL,
    Escalera             VARCHAR(10)    NOT NULL DEFAULT '',
    Piso                 VARCHAR(10)    NOT NULL DEFAULT '',
    Puerta               VARCHAR(10)    NOT NULL DEFAULT '',
    IdPais               INT            NULL,
    IdProvincia          INT            NULL,
    IdMunicipio          INT            NULL,
    CodigoPostal         INT            NULL,
    Descripcion          VARCHAR(500)   NOT NULL DEFAULT '',
    DescripcionJoyas     VARCHAR(1000)  NOT NULL DEFAULT '',
    Tag                  VARCHAR(10)    NOT NULL DEFAULT '0',
    NoTicket             INT            NOT NULL DEFAULT 0,
    idUsuarioCreado      INT            NOT NULL DEFAULT 0,
    idUsuarioModificado  INT            NULL,
    FechaModificado      DATETIME       NULL,
    FechaUltImpresion    DATETIME       NULL,
    PRIMARY KEY (Cod_Empresa, Periodo, NoRegistro)
)
GO

-- Materiales de cada ficha (Tipo = TiposMaterial.Codigo; Precio por gramo)
CREATE TABLE FichaCompraResumen (
    Cod_Empresa  INT    NOT NULL,
    Periodo      INT    NOT NULL,
    NoRegistro   INT    NOT NULL,
    Linea        INT    NOT NULL,
    Tipo         INT    NOT NULL,
    Peso         MONEY  NOT NULL DEFAULT 0,
    Precio       MONEY  NOT NULL DEFAULT 0,
    PRIMARY KEY (Cod_Empresa, Periodo, NoRegistro, Linea)
)
GO

-- Fichas borradas (DataCompras.Eliminar) y sus materiales
CREATE TABLE FichaCompra_Bajas (
    Id                   INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Cod_Empresa          INT            NOT NULL,
    Periodo              INT            NOT NULL,
    NoRegistro           INT            NOT NULL,
    NoLote               INT            NOT NULL,
    Fecha                DATETIME       NULL,
    Nombre               VARCHAR(100)   NOT NULL DEFAULT '',
    Apellido             VARCHAR(150)   NOT NULL DEFAULT '',
    DNI                  VARCHAR(20)    NOT NULL DEFAULT '',
    Pais                 VARCHAR(100)   NOT NULL DEFAULT '',
    Telefono             VARCHAR(30)    NOT NULL DEFAULT '',
    Domicilio            VARCHAR(250)   NOT NULL DEFAULT '',
    Descripcion          VARCHAR(500)   NOT NULL DEFAULT '',
    DescripcionJoyas     VARCHAR(1000)  NOT NULL DEFAULT '',
    Tag                  VARCHAR(10)    NOT NULL DEFAULT '0',
    NoTicket             INT            NOT NULL DEFAULT 0,
    idUsuarioCreado      INT            NOT NULL DEFAULT 0,
    idUsuarioModificado  INT            NULL,
    FechaModificado      DATETIME       NULL,
    FechaUltImpresion    DATETIME       NULL,
    IdUsuarioBaja        INT            NOT NULL DEFAULT 0,
    FechaBaja            DATETIME       NOT NULL DEFAULT GETDATE()
)
GO

CREATE TABLE FichaCompraResumen_Bajas (
    Id           INT    NOT NULL,
    Cod_Empresa  INT    NOT NULL,
    Periodo      INT    NOT NULL,
    NoRegistro   INT    NOT NULL,
    Linea        INT    NOT NULL,
    Tipo         INT    NOT NULL,
    Peso         MONEY  NOT NULL DEFAULT 0,
    Precio       MONEY  NOT NULL DEFAULT 0,
    PRIMARY KEY (Id, Linea)
)
GO

-- Fila de bloqueo para numerar las fichas de un almacén (DataCompras.Guardar)
CREATE TABLE FichaCompra_ControlNoRegistro (
    Cod_Almacen  INT  NOT NULL PRIMARY KEY,
    NoRegistro   INT  NOT NULL DEFAULT 0
)
GO

-- Tipos de material: DataMateriales (Tisa_CodArticulo: artículo del ERP; AccesoRapido: código de la
-- pantalla de tickets; Clasificacion 0 = material de ficha)
CREATE TABLE TiposMaterial (
    Codigo            INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Descripcion       VARCHAR(100)  NOT NULL DEFAULT '',
    Orden             INT           NOT NULL DEFAULT 0,
    Precio            MONEY         NOT NULL DEFAULT 0,
    AccesoRapido      VARCHAR(10)   NOT NULL DEFAULT '',
    Tisa_CodArticulo  INT           NOT NULL DEFAULT 0,
    IgnorarEnFicha    BIT           NOT NULL DEFAULT 0,
    Clasificacion     INT           NOT NULL DEFAULT 0
)
GO

-- Tickets de mostrador (Tipo 0 compra, 1 depósito): DataTicketsAdmin
CREATE TABLE Tickets (
    Cod_Almacen   INT          NOT NULL,
    Codigo        INT          NOT NULL,
    Fecha         DATETIME     NOT NULL,
    Total         MONEY        NOT NULL DEFAULT 0,
    Agente        INT          NOT NULL DEFAULT 0,
    Tipo          INT          NOT NULL DEFAULT 0,
    NoFicha       INT          NOT NULL DEFAULT 0,
    PeriodoFicha  INT          NOT NULL DEFAULT 0,
    NoSobre       INT          NOT NULL DEFAULT 0,
    Asiento       INT          NOT NULL DEFAULT 0,
    CodigoPostal  INT          NULL,
    NIF           VARCHAR(20)  NOT NULL DEFAULT '',
    Tag           VARCHAR(50)  NOT NULL DEFAULT '',
    PRIMARY KEY (Cod_Almacen, Codigo)
)
GO

CREATE TABLE Tickets_Lineas (
    Cod_Almacen  INT    NOT NULL,
    Codigo       INT    NOT NULL,
    Num_linea    INT    NOT NULL,
    Tipo         INT    NOT NULL,
    Peso         MONEY  NOT NULL DEFAULT 0,
    Importe      MONEY  NOT NULL DEFAULT 0,
    PRIMARY KEY (Cod_Almacen, Codigo, Num_linea)
)
GO

-- IdTipoPago: 0 efectivo, 1 cheque, 2 transferencia (wpfPagos)
CREATE TABLE Tickets_Pagos (
    Id           INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Cod_Almacen  INT           NOT NULL,
    Codigo       INT           NOT NULL,
    IdTipoPago   INT           NOT NULL DEFAULT 0,
    Valor        MONEY         NOT NULL DEFAULT 0,
    Concepto     VARCHAR(150)  NOT NULL DEFAULT ''
)
GO

-- Fila de bloqueo para numerar los tickets de un almacén
CREATE TABLE Ticket_ControlCodigo (
    Cod_Almacen  INT  NOT NULL PRIMARY KEY,
    Flag         INT  NOT NULL DEFAULT 0
)
GO

-- Retiradas de depósito (NoDeposito = Tickets.Codigo del depósito): DataRDepositoAdmin
CREATE TABLE RDeposito (
    Cod_Almacen  INT          NOT NULL,
    Codigo       INT          NOT NULL,
    Fecha        DATETIME     NOT NULL,
    Total        MONEY        NOT NULL DEFAULT 0,
    Agente       INT          NOT NULL DEFAULT 0,
    NoDeposito   INT          NOT NULL,
    NoSobre      INT          NOT NULL DEFAULT 0,
    Asiento      INT          NOT NULL DEFAULT 0,
    NIF          VARCHAR(20)  NOT NULL DEFAULT '',
    IdTipoPago   INT          NOT NULL DEFAULT 0,
    Concepto     VARCHAR(150) NOT NULL DEFAULT '',
    PRIMARY KEY (Cod_Almacen, Codigo)
)
GO

-- Registro de operaciones: DataRegOperaciones
CREATE TABLE RegOperaciones (
    Id           INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Tipo         INT           NOT NULL DEFAULT 0,
    Cod_Almacen  INT           NOT NULL DEFAULT 0,
    Fecha        DATETIME      NOT NULL DEFAULT GETDATE(),
    Agente       INT           NOT NULL DEFAULT 0,
    Texto        VARCHAR(500)  NOT NULL DEFAULT '',
    Referencia   VARCHAR(50)   NOT NULL DEFAULT ''
)
GO

-- Clientes bloqueados (Bloqueado 0/1): DataCliente
CREATE TABLE Clientes (
    DNI        VARCHAR(20)   NOT NULL PRIMARY KEY,
    Nombre     VARCHAR(100)  NOT NULL DEFAULT '',
    Apellidos  VARCHAR(150)  NOT NULL DEFAULT '',
    Bloqueado  SMALLINT      NOT NULL DEFAULT 0,
    Motivo     VARCHAR(500)  NOT NULL DEFAULT ''
)
GO

-- Nomencladores de domicilio: Nomencladores (España = Cod_Pais 10)
CREATE TABLE Paises (
    Cod_Pais    INT           NOT NULL PRIMARY KEY,
    Nombre      VARCHAR(100)  NOT NULL DEFAULT '',
    ISOCodigo   VARCHAR(2)    NOT NULL DEFAULT '',
    ISO3Codigo  VARCHAR(3)    NOT NULL DEFAULT ''
)
GO

CREATE TABLE Paises_Provincias (
    Cod_Pais       INT           NOT NULL,
    Cod_Provincia  INT           NOT NULL,
    Nombre         VARCHAR(100)  NOT NULL DEFAULT '',
    ISOCodigo      VARCHAR(10)   NOT NULL DEFAULT '',
    PRIMARY KEY (Cod_Pais, Cod_Provincia)
)
GO

CREATE TABLE Paises_Municipios (
    Cod_Pais         INT           NOT NULL,
    Cod_Provincia    INT           NOT NULL,
    Cod_Municipio    INT           NOT NULL,
    Nombre           VARCHAR(100)  NOT NULL DEFAULT '',
    ISOCodigo        VARCHAR(10)   NOT NULL DEFAULT '',
    CodigoModelo600  VARCHAR(10)   NULL,
    PRIMARY KEY (Cod_Pais, Cod_Provincia, Cod_Municipio)
)
GO

CREATE TABLE Tipos_Vias (
    Id      INT          NOT NULL PRIMARY KEY,
    Codigo  VARCHAR(5)   NOT NULL DEFAULT '',
    Nombre  VARCHAR(50)  NOT NULL DEFAULT '',
    Comun   SMALLINT     NOT NULL DEFAULT 0
)
GO

-- Códigos postales de cada municipio de España
CREATE TABLE CodigosPostales (
    Cod_Provincia  INT  NOT NULL,
    Cod_Municipio  INT  NOT NULL,
    CodigoPostal   INT  NOT NULL,
    PRIMARY KEY (Cod_Provincia, Cod_Municipio, CodigoPostal)
)
GO

-- Usuarios, grupos y permisos (IdPermiso = Tag de los menús y botones de frmMain; Valor 0 oculto,
-- 1 deshabilitado, 2 habilitado; AccAlm: máscara de almacenes, bit 2^Cod_Empresa, leída con IdPermiso 1)
CREATE TABLE Usuarios (
    Id        INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Usuario   VARCHAR(50)   NOT NULL UNIQUE,
    Nombre    VARCHAR(100)  NOT NULL DEFAULT '',
    Password  VARCHAR(50)   NOT NULL DEFAULT ''
)
GO

CREATE TABLE Grupos (
    idGrupo  INT          NOT NULL PRIMARY KEY,
    Nombre   VARCHAR(50)  NOT NULL DEFAULT ''
)
GO

CREATE TABLE GruposUsuarios (
    IdUsuario  INT  NOT NULL,
    idGrupo    INT  NOT NULL,
    PRIMARY KEY (IdUsuario, idGrupo)
)
GO

CREATE TABLE Permisos (
    idGrupo      INT           NOT NULL,
    IdPermiso    INT           NOT NULL,
    Valor        INT           NOT NULL DEFAULT 0,
    AccAlm       INT           NOT NULL DEFAULT 0,
    Descripcion  VARCHAR(100)  NOT NULL DEFAULT '',
    PRIMARY KEY (idGrupo, IdPermiso)
)
GO

-- Saldo de compra de cada almacén y periodo: ingresos (Tipo 1, AgregarPrestamo) y compras de cada
-- lote cerrado (Tipo 2, importe negativo, ActualizarSaldo). El saldo es la suma de Importe.
CREATE TABLE MovimientosSaldo (
    Id           INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Cod_Empresa  INT       NOT NULL,
    Periodo      INT       NOT NULL,
    Fecha        DATETIME  NOT NULL,
    Tipo         SMALLINT  NOT NULL,
    NoLote       INT       NOT NULL DEFAULT 0,
    Importe      MONEY     NOT NULL DEFAULT 0,
    IdUsuario    INT       NOT NULL DEFAULT 0,
    FechaAlta    DATETIME  NOT NULL DEFAULT GETDATE()
)
GO
