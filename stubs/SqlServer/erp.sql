-- Parte del sustituto de SQL Server (stubs/SqlServer): el T-SQL del proyecto se lleva a PostgreSQL.
-- T-SQL (pasa por Traductor.Traducir como el esquema) con la tabla de agentes del ERP de fuera, que el
-- código lee de otra base: AlrivanDis.dbo.Agentes (DataTicketsAdmin.getTickets) y LorroVio.dbo.Agentes
-- (DataCompras.Buscar). Cada base pasa a un esquema de PostgreSQL de la misma base de datos
-- (alrivandis, lorrovio): Base.dbo.Tabla -> base.tabla. Agentes.Codigo es el código de la primera línea
-- de ag.txt, que se guarda en Tickets.Agente.

CREATE DATABASE AlrivanDis
GO
CREATE DATABASE LorroVio
GO

CREATE TABLE AlrivanDis.dbo.Agentes (
    Codigo  INT           NOT NULL PRIMARY KEY,
    Nombre  VARCHAR(100)  NOT NULL DEFAULT ''
)
GO
INSERT INTO AlrivanDis.dbo.Agentes (Codigo, Nombre) VALUES (1, 'MARÍA LÓPEZ');
INSERT INTO AlrivanDis.dbo.Agentes (Codigo, Nombre) VALUES (2, 'JUAN PÉREZ');
INSERT INTO AlrivanDis.dbo.Agentes (Codigo, Nombre) VALUES (3, 'CARMEN RUIZ');
GO

CREATE TABLE LorroVio.dbo.Agentes (
    Codigo  INT           NOT NULL PRIMARY KEY,
    Nombre  VARCHAR(100)  NOT NULL DEFAULT ''
)
GO
INSERT INTO LorroVio.dbo.Agentes (Codigo, Nombre) SELECT Codigo, Nombre FROM AlrivanDis.dbo.Agentes;
GO
