-- Esquema del proyecto CompraJoyas (SQL Server, T-SQL): procedimientos almacenados del saldo de compra.
-- Cada sentencia acaba en ';' y cada columna de un resultado se escribe CAST(expr AS tipo) AS Nombre.

-- Saldo de compra. Con @Periodo (DataPrestamosCompras.getSaldoAlmacenes): una fila por almacén
-- (Cod_Empresa, Saldo, Nombre_Empresa) en ese periodo; @Cod_Empresa = 0, todos los almacenes.
-- Sin @Periodo (getSaldoAlmacen, ExecuteScalar): el saldo del almacén en su periodo actual
-- (@Cod_Empresa = 0, la suma de todos).
CREATE PROCEDURE SaldoxEmpresa
    @Cod_Empresa INT,
    @Periodo INT = NULL
AS
BEGIN
    IF @Periodo IS NULL
    BEGIN
        SELECT CAST(ISNULL(SUM(m.Importe), 0) AS MONEY) AS Saldo
          FROM MovimientosSaldo m
               INNER JOIN Periodos p ON p.Cod_Almacen = m.Cod_Empresa AND p.Periodo = m.Periodo AND p.Actual = 1
         WHERE @Cod_Empresa = 0 OR m.Cod_Empresa = @Cod_Empresa;
        RETURN;
    END
    SELECT CAST(prm.Cod_Empresa AS INT) AS Cod_Empresa,
           CAST(ISNULL(s.Saldo, 0) AS MONEY) AS Saldo,
           CAST(prm.Nombre_Emp AS VARCHAR(100)) AS Nombre_Empresa
      FROM Parametros prm
           LEFT JOIN (SELECT Cod_Empresa, SUM(Importe) AS Saldo FROM MovimientosSaldo
                       WHERE Periodo = @Periodo GROUP BY Cod_Empresa) s ON s.Cod_Empresa = prm.Cod_Empresa
     WHERE @Cod_Empresa = 0 OR prm.Cod_Empresa = @Cod_Empresa
     ORDER BY prm.Cod_Empresa;
END
GO

-- Ingreso en el saldo de compra de un almacén (DataPrestamosCompras.setIngreso); devuelve su
-- referencia (un valor).
CREATE PROCEDURE AgregarPrestamo
    @Cod_Empresa INT,
    @Periodo INT,
    @Fecha DATETIME,
    @Importe MONEY,
    @IdUsuario INT = 0
AS
BEGIN
    INSERT INTO MovimientosSaldo (Cod_Empresa, Periodo, Fecha, Tipo, NoLote, Importe, IdUsuario)
    VALUES (@Cod_Empresa, @Periodo, @Fecha, 1, 0, @Importe, ISNULL(@IdUsuario, 0));
    SELECT CAST(SCOPE_IDENTITY() AS INT) AS Ref_Prestamo;
END
GO

-- Al cerrar el lote abierto (DataControlLote.CerrarLote, en su transacción y antes de pasar al lote
-- siguiente): resta del saldo el importe de las compras del lote.
CREATE PROCEDURE ActualizarSaldo
    @Cod_Empresa INT,
    @Periodo INT
AS
BEGIN
    DECLARE @NoLote INT;
    DECLARE @Importe MONEY;
    SELECT @NoLote = NoLote FROM ControlLote WHERE Cod_Empresa = @Cod_Empresa;
    SELECT @Importe = ISNULL(SUM(ROUND(fcr.Peso * fcr.Precio, 2)), 0)
      FROM FichaCompraResumen fcr
           INNER JOIN FichaCompra fc ON fc.Cod_Empresa = fcr.Cod_Empresa AND fc.Periodo = fcr.Periodo
                                    AND fc.NoRegistro = fcr.NoRegistro
     WHERE fc.Cod_Empresa = @Cod_Empresa AND fc.Periodo = @Periodo AND fc.NoLote = @NoLote;
    IF @NoLote IS NOT NULL
    BEGIN
        DELETE FROM MovimientosSaldo
         WHERE Cod_Empresa = @Cod_Empresa AND Periodo = @Periodo AND Tipo = 2 AND NoLote = @NoLote;
        INSERT INTO MovimientosSaldo (Cod_Empresa, Periodo, Fecha, Tipo, NoLote, Importe)
        VALUES (@Cod_Empresa, @Periodo, GETDATE(), 2, @NoLote, -@Importe);
    END
END
GO
